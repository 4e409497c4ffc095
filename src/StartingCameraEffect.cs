using UnityEngine;

public class StartingCameraEffect : MonoBehaviour {
	public GameObject skipBtn;
	void Start () {
		// Schedules startLevel five seconds after Start.
		Invoke("startLevel",5f);
	}

	// The intro is over, so it can no longer be skipped.
	void startLevel () {
		if (skipBtn) {
			skipBtn.SetActive (false);
		}
	}
}
