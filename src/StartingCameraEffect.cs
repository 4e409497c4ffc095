using UnityEngine;

public class StartingCameraEffect : MonoBehaviour {
	public GameObject skipBtn;
	void Start () {
		// Schedules startLevel five seconds after Start.
		Invoke("startLevel",5f);
	}
}
