/*
 * When a collider tagged Head stops touching this one, sets the owning enemy's downSpeed to 4.
 */
using UnityEngine;

public class EnemyCollider : MonoBehaviour {

	void OnCollisionExit (Collision other) {
	
		if(other.gameObject.CompareTag("Head"))
		{

				EnemyController enemyController  = other.gameObject.GetComponentInParent<EnemyController>();
				enemyController.downSpeed=4;


		}

	
	
	}
}
