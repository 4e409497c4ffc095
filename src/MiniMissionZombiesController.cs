/*
 * Hands the player's first entry into this trigger to the assigned MiniMission, then disables any
 * BoxCollider so it fires once.
 */
using UnityEngine;

public class MiniMissionZombiesController : MonoBehaviour
{

	public MiniMission miniMission;
	void OnTriggerEnter(  Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			miniMission.OnTriggerEnterByZombiesController(other);
            if (GetComponent<BoxCollider>())
            {
                GetComponent<BoxCollider>().enabled = false;
            }
		}
	}
}
