/*
 * Destroys its own game object time seconds after start.
 */
using UnityEngine;

public class SelfDestructor : MonoBehaviour {

	public float time = 2;
	void Start () {
		Destroy(gameObject,time);
	}
}
