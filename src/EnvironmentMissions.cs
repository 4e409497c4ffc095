using UnityEngine;

/// <summary>
/// Holds a named group of mission objects. Nothing in this class reads the list.
/// </summary>
public class EnvironmentMissions : MonoBehaviour {

	public string Name;
	public GameObject[] missions;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
