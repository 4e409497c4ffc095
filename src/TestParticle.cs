using UnityEngine;

/// <summary>
/// Only holds inspector values; Start and Update do nothing.
/// </summary>
public class TestParticle : MonoBehaviour {
	
	public int frequency =1;
	public float resolution = 20;
	public float amplitutde = 1;
	public float zValue = 1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
