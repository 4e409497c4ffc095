/*
 * Destroys its object in LateUpdate once the attached particle system has no live particles left.
 */
using UnityEngine;



public class DestroyParticles : MonoBehaviour {


	void LateUpdate () {

		if(!GetComponent<ParticleSystem>().IsAlive())
		{
			Destroy(gameObject);
		}
	}
}
