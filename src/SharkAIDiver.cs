/*
 * Passes the sight angle and distance into the behaviour tree at start. DiveCase reads the tree's
 * Target variable, and if that object or one of its parents has an EnemyController, it calls that
 * controller's Dive with this transform.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;

public class SharkAIDiver : MonoBehaviour {

	public BehaviorTree behaviourTree;

	public float canSeeAngle = 270;
	public float canSeeDistance = 30;
	void Start () {
		
		behaviourTree.SetVariableValue("CanSeeAngle",canSeeAngle);
		behaviourTree.SetVariableValue("CanSeeDistance",canSeeDistance);
	}
	public void DiveCase()
	{
		BehaviorDesigner.Runtime.SharedGameObject target =   (BehaviorDesigner.Runtime.SharedGameObject)behaviourTree.GetVariable("Target");
		if (target != null)
		{
			GameObject go = (GameObject)target.GetValue();
			if (go.GetComponentInParent<EnemyController>())
			{
				
				go.GetComponentInParent<EnemyController>().Dive(gameObject.transform);
			}
		}
	}
}
