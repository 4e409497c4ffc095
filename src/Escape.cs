/*
 * Empty behaviour; its Start and Update do nothing.
 */
using UnityEngine;

public class Escape : MonoBehaviour {
	

	void Start () {
	
	}
	

	void Update () {
	}
}
