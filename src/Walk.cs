/*
 * Walk state: execute enables and clears the enemy's nav agent, sends it to the controller's
 * Destination at speed 1 and plays the walk animation with a random variant.
 */
using UnityEngine;

public class Walk : EnemyState {
	private const int MAX_RANDOM_WALK = 4;
	private GameObject enemy;
	private EnemyController enemyController;
	void Start () {
		this.enemy = gameObject;
		enemyController = enemy.GetComponent<EnemyController>();
	}
	void Update () {
	}	
	
	public override void execute (GameObject enemy) {
		enemyController = enemy.GetComponent<EnemyController>();
		enemyController.Agent.enabled = true;
		enemyController.Agent.ResetPath();
		if(enemyController.Agent.enabled){
			enemyController.Agent.SetDestination (enemyController.Destination.gameObject.transform.position);
		}
		enemyController.Agent.speed = 1f;
		animate (enemyController.AnimController);
		
	}

	private void animate (CharacterAnimationController.ICharacterAnimationController AnimController) {
		// getRandomNumber(4) floors Random.Range(1f, 5f), giving 1 to 4, or 5 if the inclusive
		// float range returns its maximum.
		AnimController.setRandomNumber(getRandomNumber(MAX_RANDOM_WALK));
		enemyController.animate(EnemyEnums.States.WALK);
	}
}
