using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of effects and enemy bullets, keyed by prefab name. GetObjectForType reuses a pooled
/// object or, unless onlyPooled, makes a new one from the prefab of that name. PoolObject
/// deactivates an object and keeps it for the next request.
/// </summary>
public class ObjectPoolNew : MonoBehaviour {
	public static ObjectPoolNew instance;
	public GameObject[] prefabs;
	private Dictionary<string, Queue<GameObject>> pooledObjects = new Dictionary<string, Queue<GameObject>>();

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The object is moved to position before it is activated, so its OnEnable already sees it
	/// there. Returns null only when nothing is pooled and onlyPooled is set, or no prefab has that
	/// name.
	/// </summary>
	public GameObject GetObjectForType (string objectType, bool onlyPooled, Vector3 position) {
		Queue<GameObject> pool;
		if (pooledObjects.TryGetValue (objectType, out pool)) {
			while (pool.Count > 0) {
				GameObject pooled = pool.Dequeue ();
				if (pooled) {
					return activate (pooled, position);
				}
			}
		}
		if (onlyPooled) {
			return null;
		}
		for (int i = 0; i < prefabs.Length; i++) {
			if (prefabs [i].name == objectType) {
				GameObject created = (GameObject)Instantiate (prefabs [i], position, Quaternion.identity);
				// PoolObject files it under this name.
				created.name = objectType;
				return activate (created, position);
			}
		}
		return null;
	}

	public void PoolObject (GameObject obj) {
		obj.SetActive (false);
		Queue<GameObject> pool;
		if (!pooledObjects.TryGetValue (obj.name, out pool)) {
			pool = new Queue<GameObject>();
			pooledObjects.Add (obj.name, pool);
		}
		if (!pool.Contains (obj)) {
			pool.Enqueue (obj);
		}
	}

	private GameObject activate (GameObject obj, Vector3 position) {
		obj.transform.position = position;
		obj.SetActive (true);
		return obj;
	}
}
