using System.Collections;
using UnityEngine;

/// <summary>
/// ATTACK state: the enemy runs at the player until it is within EnemyAttackDistance, then faces
/// him, plays the attack and strikes through EnemyController.Attack, once every attackWaitTime +
/// waitTimeAfterAttack seconds. Nothing moves while the game is over. When the controller leaves
/// ATTACK or the enemy dies, a pending strike is cancelled and this component removes itself.
/// </summary>
public class Attack : EnemyState {
	private const float CHASE_CHECK_TIME = 0.7f;
	private EnemyController enemyController;

	public override void execute (GameObject enemy) {
		enemyController = enemy.GetComponent<EnemyController>();
		StartCoroutine (doAttack ());
	}

	public IEnumerator doAttack () {
		while (enemyController.State == EnemyEnums.States.ATTACK && !enemyController.isDead) {
			float waitTime = CHASE_CHECK_TIME;
			if (!GameManager.isGameOver) {
				Vector3 target = enemyController.modeController.getActivePlayer ().transform.position;
				target.y = transform.position.y;
				if (Vector3.Distance (transform.position, target) > enemyController.EnemyAttackDistance) {
					enemyController.Agent.enabled = true;
					enemyController.Agent.speed = enemyController.runSpeed;
					enemyController.Agent.SetDestination (target);
					enemyController.animate (EnemyEnums.States.RUN);
				} else {
					enemyController.Agent.speed = 0f;
					transform.LookAt (target);
					enemyController.animate (EnemyEnums.States.ATTACK);
					enemyController.Attack ();
					waitTime = enemyController.attackWaitTime + enemyController.waitTimeAfterAttack;
				}
			}
			yield return new WaitForSeconds (waitTime);
		}
		enemyController.DisableAttack ();
		Destroy (this);
	}
}
