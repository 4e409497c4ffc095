/*
 * Asks the linked RootDiverter to divert when a collider tagged LLeg enters this trigger.
 */
using UnityEngine;

public class RootDiverterComponent : MonoBehaviour {
	public RootDiverter rootDiverter;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("LLeg"))
		{
			rootDiverter.WaitToDivert();
		}
	}
}
