/*
 * Enemy wander and escape state. execute randomises the relocation wait, then runs
 * checkForRelocation every 0.7 seconds while the controller's State is WANDER or ESCAPE, and
 * destroys this component once it leaves those states. stateNo tracks the cycle: 1 idles and picks
 * a random variant, 3 forces a move after a hit, and 2 and 4 mark walking or running toward a
 * destination supplied by the wave's minimission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveAround : EnemyState {
	public EnemyEnums.States state ;
	public float waitToRelocateTime = 5f;
	public bool isDestReached=true;
	private GameObject enemy;
	private EnemyController enemyController;
	private EnemyWave enemyWave;

	private bool isFirstTime=true;
	public float lastMoveTime;
	public int stateNo;
	int count;
	public override void execute (GameObject enemy_) {
		lastMoveTime = Time.time;
		// The float overload of Random.Range is used, so the default 5 becomes a wait between 3
		// and 7 seconds.
		waitToRelocateTime = UnityEngine.Random.Range (waitToRelocateTime - 2, waitToRelocateTime + 2);

		enemy = enemy_;
		enemyController = enemy.GetComponent<EnemyController>();
		enemyWave = enemyController.enemyWave;
		this.StartCoroutine(gruntSound());
		this.StartCoroutine(doWander());
	}
	
	public void checkForRelocation (EnemyController enemyController, EnemyWave enemyWave) {
		// Relocation stops only when both LastBullet and isGameOver are set.
		if(MissionManager.LastBullet&&GameManager.isGameOver)
			return;
		
		float waitTime = 0f;
		// Enemies outside visible distance wait three times as long; a wait of 5 becomes 15
		// seconds.
		if(enemyController.isInVisibleDistance){
			waitTime= waitToRelocateTime;
		}else{
			waitTime = waitToRelocateTime*3;
		}

		if (state == EnemyEnums.States.BULLETHIT) {
			enemyController.Agent.speed = 0f;
			enemyController.Agent.enabled = false;
			enemyController.animate(state);
			// The agent stays stopped; state returns to IDLE after 1 second, and stateNo 3 then
			// makes a later tick pick a new destination, regardless of the timer or isDestReached.
			Invoke("waitToChangeState",1f);
			stateNo = 3;
		} else if (stateNo==1) {
			stateNo = 2;
			// The int overload of Random.Range excludes its maximum, so randomNumber is 1 or 2;
			// CANNON enemies are forced to 1.
			enemyController.randomNumber = UnityEngine.Random.Range (1, 3 );
			if(enemyController.animType == EnemyEnums.AnimationType.CANNON && enemyController.randomNumber == 2){
				enemyController.randomNumber = 1;
			}
			lastMoveTime = Time.time;
			
			enemyController.Agent.enabled = false;
			enemyController.Agent.speed = 0f;
			state = EnemyEnums.States.IDLE;
			
			if(isFirstTime){
				enemyController.Agent.enabled = true;
				isFirstTime =false;
			}
			enemyController.animate(state);
		} else if (enemyWave&&Time.time >= lastMoveTime + waitTime&&isDestReached || stateNo == 3) {
			lastMoveTime = Time.time;
			enemyController.Agent.enabled = true;
			enemyController.Agent.ResetPath();
			Transform lastDestinationObj = enemyController.Destination;
			enemyController.Destination = enemyWave.minimission.getEnemyDestination(enemyController);
			// If the destination is unchanged, the enemy stays idle and the timer restarts, so it
			// tries again after another wait.
			if (lastDestinationObj!=enemyController.Destination) {
				enemyController.LastTimeDestinationCheck = Time.time;
				enemyController.Agent.SetDestination(enemyController.Destination.gameObject.transform.position);
				if(enemyController.State==EnemyEnums.States.WANDER){
					state = EnemyEnums.States.WALK;
					// With randomNumber 2, the walking speed is applied only after
					// speedAdjustmentTime, and the agent keeps its previous speed until then.
					if(enemyController.randomNumber==2)
						Invoke("setWalkingSpeed",enemyController.speedAdjustmentTime);
					else
						enemyController.Agent.speed =enemyController.walkingSpeed;
					stateNo =2;
				}else{
					state=EnemyEnums.States.RUN;
					enemyController.Agent.speed =enemyController.runningSpeed;
					stateNo=4;
				}
				enemyController.animate(state);
				// isDestReached has to be set true from outside before the timed branch can move
				// the enemy again.
				isDestReached = false;
			}else {
				state = EnemyEnums.States.IDLE;
			}
		}
	}

	/// <summary>
	/// Runs one relocation check immediately instead of waiting for the next tick.
	/// </summary>
	public void Escape(){
		checkForRelocation (enemyController, enemyWave);
	}
	
	public IEnumerator doWander(){
		while(enemyController.State==EnemyEnums.States.WANDER||enemyController.State==EnemyEnums.States.ESCAPE){
			checkForRelocation (enemyController, enemyWave);
			yield return new WaitForSeconds(0.7f);
		}
		if(enemyController.State !=EnemyEnums.States.WANDER || enemyController.State !=EnemyEnums.States.ESCAPE){
			Destroy(enemy.gameObject.GetComponent("MoveAround"));
			
		}
		yield return null;
	}
	
	/// <summary>
	/// Restarts itself after 12 to 17 whole seconds, so the chain of coroutines runs for the life
	/// of the component.
	/// </summary>
	public IEnumerator gruntSound(){
		if (UserPrefs.isSoundEnabled) {
		}
		yield return new WaitForSeconds(UnityEngine.Random.Range(12,18));
		StartCoroutine(gruntSound());
		
	}
	
	private void waitToChangeState(){
		state= EnemyEnums.States.IDLE;
	}
	private void setRunningSpeed(){
		enemyController.Agent.speed= enemyController.runningSpeed;
	}
	private void setWalkingSpeed(){
		enemyController.Agent.speed= enemyController.walkingSpeed;
	}
}
