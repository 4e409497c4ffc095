/*
 * Seven seconds after start, enables the UILabel on every listed object, so each object must carry
 * a UILabel.
 */
using UnityEngine;

public class GameObjectEnabler : MonoBehaviour {
	
	
	public GameObject[] objects;
	public float timeToActive;
	// Use this for initialization
	void Start () {
		Invoke("activeGameobjects",7f);
	}
	
	void activeGameobjects()
	{
		for(int i =0;i<objects.Length ; i++)
		{
			objects[i].GetComponent<UILabel>().enabled = true;
		}
	}
}
