using UnityEngine;

/// <summary>
/// The player's avatar (tag "DAN"). animateHit plays its hit reaction: the Animator bool isHit is
/// on for hitTime seconds.
/// </summary>
public class DanController : MonoBehaviour {
	public Animator animator;
	public float hitTime = 0.5f;

	public void animateHit () {
		animator.SetBool ("isHit", true);
		Invoke ("resetHit", hitTime);
	}

	private void resetHit () {
		animator.SetBool ("isHit", false);
	}
}
