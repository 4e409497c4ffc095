/*
 * Each time the object is enabled, it waits time seconds and then either returns the object to the
 * shared pool or just deactivates it.
 */
using UnityEngine;

public class SelfDeactivator : MonoBehaviour {

	public float time = 1;
	public bool isDeactiveByPooling =true;
	void OnEnable () {
		Invoke("deactivate",time);
	}

	private void deactivate()
	{
		if (isDeactiveByPooling)
		{
			ObjectPoolNew.instance.PoolObject(gameObject);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
