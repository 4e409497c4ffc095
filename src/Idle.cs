/*
 * Enemy idle state. execute starts a coroutine that runs every 0.7 seconds while the controller's
 * State is IDLE. Each run stops the nav agent and plays the idle animation, or first plays one hit
 * reaction when state is BULLETHIT. When the controller leaves IDLE, the component destroys
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Idle : EnemyState {
	public EnemyEnums.States state ;

	GameObject enemy;
	EnemyController enemyController;
	EnemyWave enemyWave;
	bool isFirstTime=true;
	void Start () {
		
	}

	public override void execute (GameObject enemy) {
		this.enemy = enemy;
		enemyController = enemy.GetComponent<EnemyController>();
		enemyWave = enemyController.enemyWave;
		StartCoroutine(doIdle());
	}

	public IEnumerator doIdle(){
		while(enemyController.State == EnemyEnums.States.IDLE && enemyController.State != EnemyEnums.States.DEAD){
			idleMovement();
			yield return new WaitForSeconds(0.7f);
		}
		if(enemyController.State != EnemyEnums.States.IDLE){

			Destroy(enemy.gameObject.GetComponent("Idle"));
		}
		yield return null;
	}

	public void idleMovement () {
		if (state == EnemyEnums.States.BULLETHIT) {
			enemyController.Agent.speed = 0f;
			enemyController.Agent.enabled = false;
			enemyController.animate(state);
			// After the hit animation plays once, later ticks fall back to the idle branch.
			state = EnemyEnums.States.IDLE;
		} else if (state == EnemyEnums.States.IDLE){
			enemyController.Agent.enabled = false;
			enemyController.Agent.speed = 0f;
			// The first idle tick turns the agent back on after disabling it, leaving it enabled
			// once.
			if(isFirstTime){
				enemyController.Agent.enabled = true;
				isFirstTime =false;
			}
			enemyController.animate(state);
		}
	}

	
}
