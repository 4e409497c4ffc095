/*
 * Drives a stamina meter sprite that alternates between a draining phase and a refilling phase.
 * The meter does not update until SetStartParrameters has been called. setStamina flips the phase
 * and restarts its countdown.
 */
using UnityEngine;

public class StaminaController : MonoBehaviour {


	[HideInInspector]public float lastTimeCheckStamina; 
	
	public float waitTimeToRefillStamina ;
	public float waitTimeToNillStamina;
	
	[HideInInspector]public float waitTime;
	[HideInInspector]public bool isStaminaNill;
	public UISprite progressSpirte;
	
	private bool isStartted;
	public float timeLimit = 10;
	void Start () {
		
		lastTimeCheckStamina = Time.time;
		waitTime = waitTimeToNillStamina;
		GameObject go = GameObject.FindWithTag("StaminaMeter");
		if (go)
		{
		progressSpirte = go.GetComponent<UISprite>();
		}
	}

	public void SetStartParrameters()
	{
		lastTimeCheckStamina = Time.time;
		waitTime = waitTimeToNillStamina;
		timeLimit = waitTime;
		isStartted =true;
	}
	
	public void setStamina()
	{
		if (!isStaminaNill)
		{
			waitTime = waitTimeToRefillStamina;
			isStaminaNill = true;
			timeLimit = waitTime;
		}
		else
		{
			waitTime = waitTimeToNillStamina;
			timeLimit = waitTime;
			isStaminaNill = false;
		}
	}

	void FixedUpdate () {
		if (!isStartted || progressSpirte == null)
		{
			return;
		}
		
		if (!isStaminaNill)
		{
			timeLimit-=Time.deltaTime;
			// Fill falls from 1 toward 0. For example, with waitTimeToNillStamina at 10, after 4
			// seconds the fill is 6/10 = 0.6.
			progressSpirte.fillAmount = timeLimit/waitTimeToNillStamina;
		}
		else
		{
			timeLimit-=Time.deltaTime;
			// Fill rises instead. For example, with waitTimeToRefillStamina at 5 and 2 seconds
			// elapsed, the fill is 1 - 3/5 = 0.4.
			progressSpirte.fillAmount = 1- timeLimit/waitTimeToRefillStamina;
		}
	}

}
