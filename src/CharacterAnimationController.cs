using UnityEngine;

/// <summary>
/// Animation drivers. EnemyController talks to its Animator only through
/// ICharacterAnimationController.
/// </summary>
public class CharacterAnimationController {

	public interface ICharacterAnimationController {
		void initialize (Animator animator, float speed);
		void setRandomNumber (int number);
		void doIdle (float speed, int variant);
		void doWalk (float speed);
		void doRun (float speed);
		void doAttack (float speed);
		void doHit (float speed, int variant);
		void setHitFalse (float speed);
		void doGrowl (float speed);
		void doDead (float speed);
		void doCrawl (float speed);
		void doLegShot (float speed);
	}

	/// <summary>
	/// Each state is one Animator bool, and only one of them is true at a time. A hit sets isHit on
	/// top of the current state until setHitFalse. "randomNumber" picks the clip variant. The speed
	/// goes to Animator.speed, cut by 80 percent while the slow-motion power is in use, as
	/// EnemyController.slowMotion does.
	/// </summary>
	public class EnemyAnimController : ICharacterAnimationController {
		private static readonly string[] STATES = { "isIdle", "isWalk", "isRun", "isAttack", "isGrowl", "isDead", "isCrawl", "isLegShot", "isDive" };
		private Animator animator;

		public void initialize (Animator animator, float speed) {
			this.animator = animator;
			// Not cut here: EnemyController.Start applies the slow motion itself.
			animator.speed = speed;
		}

		public void setRandomNumber (int number) {
			animator.SetInteger ("randomNumber", number);
		}

		public void doIdle (float speed, int variant) {
			setRandomNumber (variant);
			play ("isIdle", speed);
		}

		public void doWalk (float speed) {
			play ("isWalk", speed);
		}

		public void doRun (float speed) {
			play ("isRun", speed);
		}

		public void doAttack (float speed) {
			play ("isAttack", speed);
			// EnemyController.DisableAttack clears it again.
			animator.SetBool ("IsInAttack", true);
		}

		public void doHit (float speed, int variant) {
			setRandomNumber (variant);
			animator.SetBool ("isHit", true);
			setSpeed (speed);
		}

		public void setHitFalse (float speed) {
			animator.SetBool ("isHit", false);
			setSpeed (speed);
		}

		public void doGrowl (float speed) {
			play ("isGrowl", speed);
		}

		public void doDead (float speed) {
			animator.SetBool ("isHit", false);
			animator.SetBool ("IsInAttack", false);
			play ("isDead", speed);
		}

		public void doCrawl (float speed) {
			play ("isCrawl", speed);
		}

		public void doLegShot (float speed) {
			play ("isLegShot", speed);
		}

		private void play (string state, float speed) {
			for (int i = 0; i < STATES.Length; i++) {
				animator.SetBool (STATES [i], STATES [i] == state);
			}
			setSpeed (speed);
		}

		private void setSpeed (float speed) {
			animator.speed = UserPrefs.slowMoUse ? speed * 0.2f : speed;
		}
	}
}
