/*
 * Drives a menu-scene dinosaur in one of two modes: a fixed jump-bite animation, or a Behavior
 * Designer tree fed with start, jump and dive points. Public methods turn the blood, water and
 * swimmer objects on or off, and can hide a camera object after a real-time delay.
 */
using UnityEngine;
using System.Collections;
using BehaviorDesigner.Runtime;

public class EnemyMenuAIController : MonoBehaviour {
	
	private BehaviorTree behaviourTree;
	
	public Transform StartPoint;
	public Transform JumpPoint;
	public Transform DivePoint;
	
	[HideInInspector]
	public Animator dinoAnimator;
	
	public bool isJumpBite;
	
	public GameObject bloodParticle;
	public GameObject bloodParticleGround;
	public GameObject  WaterParticle;
	public GameObject Swimmer;
	
	// Use this for initialization
	void Start () {
		
		// Time.timeScale is global, so this slows every scaled-time system in the scene, not only
		// this enemy.
		Time.timeScale = 0.8f;
		dinoAnimator = gameObject.GetComponent<Animator>();
		
		// Jump-bite mode returns before the behavior tree is looked up, so the tree and the three
		// points are only needed in the other mode.
		if(isJumpBite)
		{
			dinoAnimator.SetBool("isJumpBite",true);
			return;
		}
		
		
		if(behaviourTree == null)
		{
			behaviourTree = transform.GetComponent<BehaviorTree>();
		}
		
		// Pushes the point positions, a run speed of 13 and this object into tree variables by
		// name; the names must match variables defined in the tree.
		behaviourTree.SetVariableValue("DivePoint",DivePoint.position);
		behaviourTree.SetVariableValue("JumpPoint",JumpPoint.position);
		behaviourTree.SetVariableValue("StartPoint",StartPoint.position);
		behaviourTree.SetVariableValue("RunningSpeed", 13f);
		behaviourTree.SetVariableValue("Self2", transform.gameObject);
		
		dinoAnimator.SetBool("isRun",true);
	}
	
	void OnEnable()
	{
		if(dinoAnimator == null)
		{
			dinoAnimator = gameObject.GetComponent<Animator>();
		}
		
		// Each re-enable in jump-bite mode hides all three particle objects and sets the jump-bite
		// flag again, so effects left on from a previous run are cleared.
		if(isJumpBite)
		{
			bloodParticle.SetActive(false);
			WaterParticle.SetActive(false);
			bloodParticleGround.SetActive(false);
			dinoAnimator.SetBool("isJumpBite",true);
			return;
		}
		
		
	}
	
	public void resetAnimatorParameters()
	{
		if(dinoAnimator == null)
		{
			dinoAnimator = gameObject.GetComponent<Animator>();
		}
		
		dinoAnimator.SetBool("isWalk",false);
		dinoAnimator.SetBool("isIdle",false);
		dinoAnimator.SetBool("isAttack",false);
		dinoAnimator.SetBool("isRun",false);
		dinoAnimator.SetBool("isDive",false);
		
	}
	public void showSplashParticle()
	{
		
		if(bloodParticle)
		{
			bloodParticle.SetActive(true);
		}
		
		if(!isJumpBite)
		{
			WaterParticle.SetActive(true);
		}
	}
	
	public void hideWaterEffect()
	{
		WaterParticle.SetActive(false);
	}
	public void showWaterEffect()
	{
		WaterParticle.SetActive(true);
		bloodParticle.SetActive(true);
		Swimmer.SetActive(false);
		
	}
	
	public void showWaterAndBloodEffect()
	{
		WaterParticle.SetActive(true);
		bloodParticleGround.SetActive(true);
		
		StartCoroutine(waitAndCall());
	}
	
	public GameObject CameraMovement;
	private IEnumerator waitAndCall()
	{
		// Uses real time, so the wait is a full 4 seconds. Under timeScale 0.8, a scaled 4-second
		// wait would take 5 real seconds.
		float pauseEndTime = Time.realtimeSinceStartup + 4f;
		while (Time.realtimeSinceStartup < pauseEndTime)
		{
			yield return 0;
		}
		
		
		{
			Debug.Log("Deactivate Camera");
			if(CameraMovement)
			{
				CameraMovement.SetActive(false);
			}
		}
	}
	
	void deactiveCamera()
	{
		if(CameraMovement)
		{
			CameraMovement.SetActive(false);
		}
	}
}
