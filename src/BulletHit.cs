using UnityEngine;

/// <summary>
/// One bullet or explosion hit; EnemyController adds it for each hit after setting
/// DISTANCE_BASE_GUN_DAMAGE. It takes the damage off the enemy's health and plays the hit, leg
/// shot or crawl. At zero health the enemy dies through EnemyController.instantDeath, which counts
/// the kill and removes it from its wave and the radar. It then removes itself, except on the kill
/// that starts the last-bullet camera: that one waits for LastDeath.
/// </summary>
public class BulletHit : EnemyState {

	public override void execute (GameObject enemy) {
		EnemyController enemyController = enemy.GetComponent<EnemyController>();
		if (enemyController.isDead) {
			Destroy (this);
			return;
		}
		enemyController.health.subtractHealth ();

		// hitRaycastRefrence is the latest bullet's raycast: it counts as a hit only when it struck
		// this enemy, and as a head shot when it struck its head.
		Collider hitCollider = UserPrefs.hitRaycastRefrence.collider;
		if (hitCollider && hitCollider.transform.root == enemy.transform) {
			MissionManager.IncrimentTotalHits ();
			if (hitCollider.CompareTag ("Head")) {
				MissionManager.IncrimentHeadShot ();
				SingeltonBase<MenuManager>.Instance.showHeadShot ();
			}
		}
		if (enemyController.isBoss) {
			SingeltonBase<MenuManager>.Instance.setBossHealthBar (enemyController.health.getCurrentHealth (), enemyController.health.MAX_HEALTH);
		}

		if (enemyController.health.getCurrentHealth () > 0) {
			enemyController.PlayHitSound ();
			// Idle and MoveAround stop the agent and play the hit on their next tick.
			Idle idle = enemy.GetComponent<Idle>();
			if (idle) {
				idle.state = EnemyEnums.States.BULLETHIT;
			}
			MoveAround moveAround = enemy.GetComponent<MoveAround>();
			if (moveAround) {
				moveAround.state = EnemyEnums.States.BULLETHIT;
			}
			// A leg hit plays the leg shot once; the enemy crawls from then on.
			if (enemyController.isLeg) {
				enemyController.isLeg = false;
				enemyController.animate (EnemyEnums.States.LEGSHOT);
			} else if (enemyController.isCrawling) {
				enemyController.animate (EnemyEnums.States.CRAWL);
			} else {
				enemyController.animate (EnemyEnums.States.BULLETHIT);
			}
			Destroy (this);
			return;
		}

		enemyController.DisableAttack ();
		enemyController.instantDeath ();
		// DEAD ends the Idle, MoveAround and Attack loops, which then remove themselves.
		enemyController.setState (EnemyEnums.States.DEAD);
		enemyController.animate (EnemyEnums.States.DEAD);
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.LASTBULLETANIMATION) {
			Destroy (this);
		}
	}

	/// <summary>
	/// Called by ModeController.LastAnimationHit when the bullet camera reaches the enemy: the body
	/// falls as in EnemyController.HitByBullet outside the last-bullet sequence.
	/// </summary>
	public void LastDeath (EnemyController enemy) {
		if (enemy.GetComponent<RagdollDisappearnce>()) {
			enemy.GetComponent<RagdollDisappearnce>().enabled = true;
		}
		enemy.WaitToKill ();
		Destroy (this);
	}
}
