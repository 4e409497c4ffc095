/*
 * Shows childObject when a collider tagged Player or ObjectiveCamera enters this trigger, and
 * hides it again on exit. Once a Player has entered, isPlayer stays true for the rest of this
 * component's life.
 */
using UnityEngine;
using System.Collections;

public class EnableOnEnter : MonoBehaviour {
	public GameObject   childObject;
	bool isPlayer;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player")|| other.CompareTag("ObjectiveCamera"))
			
		{
			if(other.CompareTag("Player"))
			{
				isPlayer=true;
			}
			childObject.gameObject.SetActive(true);
		}
	}


	/// <summary>
	/// Waits zero seconds, activates each direct child, then combines the static meshes under this
	/// object for batching.
	/// </summary>
	IEnumerator ActiveEnv(Transform transformT)
	{
		yield return new WaitForSeconds(0);
		foreach (Transform child in transformT)
			
		{
			child.gameObject.SetActive(true);
		}	

		StaticBatchingUtility.Combine(transform.gameObject);
	}


	IEnumerator DeActiveEnv(Transform transformT)
	{
		yield return new WaitForSeconds(0);
		foreach (Transform child in transformT)
			
		{
			child.gameObject.SetActive(false);
		}	
	}

	void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("Player")|| other.CompareTag("ObjectiveCamera") && !isPlayer)
			
		{
			childObject.gameObject.SetActive(false);
		}
	}

}
