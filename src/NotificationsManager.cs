/*
 * Declares start, fixed-step and pause callbacks with empty bodies, so nothing runs.
 */
using UnityEngine;

public class NotificationsManager : MonoBehaviour {

	void Start () {
	}

	void FixedUpdate () {
	}



	 void OnApplicationPause(bool pauseStatus) 
	{
	}


}
