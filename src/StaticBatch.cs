/*
 * One second after each enable, combines this object's children for static batching, and logs the
 * object's name when enabled.
 */
using UnityEngine;

public class StaticBatch : MonoBehaviour {

	
	void OnEnable () {
		Debug.Log("Static ............................."+gameObject.name);
		Invoke("batch",1);
		

	}
	private void batch()
	{
		StaticBatchingUtility.Combine(gameObject);
	}
	void Update () {
	
	}
}
