/*
 * At start, fetches the behaviour tree on this object if none is set and gives it the kill point's
 * position. activateKill turns the shark object on.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;

public class SwimmerScript : MonoBehaviour {

	private BehaviorTree behaviourTree ;
	public Transform KillPoint;
	public GameObject shark;
	// Use this for initialization
	void Start () {
		if (behaviourTree == null)
		{
			behaviourTree = transform.GetComponent<BehaviorTree>();
			
		}
		behaviourTree.SetVariableValue("KillPoint", KillPoint.position);
	}
	
	public void activateKill()
	{
		shark.SetActive(true);
	}
}
