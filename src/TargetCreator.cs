/*
 * Every two seconds, starting after two, spawns an active copy of the target at a fixed position
 * with this object's rotation.
 */
using UnityEngine;

public class TargetCreator : MonoBehaviour {

	public GameObject target;
	void Start () {
		InvokeRepeating("createTarget",2,2);
	}
	

	void Update () {
	
	}
	public void createTarget()
	{
		 GameObject go = Instantiate(target,new Vector3(-5,0.7f,-2.5f),transform.rotation) as GameObject;
		go.SetActive(true);
	}
}
