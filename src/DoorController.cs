/*
 * Swings one or two door leaves with iTween and switches their colliders, so a door can be opened
 * and closed again by id through DoorManager. Opening turns the leaves to opposite z angles over 2
 * seconds and disables their mesh and box colliders, so the doorway can be passed. Both directions
 * set the DOOR_OPEN sound state on GameManager.
 */
using UnityEngine;

public class DoorController : MonoBehaviour {
	public GameObject door;
	public GameObject door2;
	bool opened;
	/// <summary>
	/// The leaves open to -120 and 120 degrees on z.
	/// </summary>
	float rotateTo = 120;
	public int doorID = 1;

	// Use this for initialization
	void Start () {
		// DoorManager.Instance is assigned in DoorManager's Awake, so this registration in Start
		// needs a DoorManager in the scene.
		DoorManager.Instance.RegistarDoorController(this);
	}

	public void openDoor()
	{
		if(door)
		{
			
			iTween.RotateTo(door,iTween.Hash( "z",-rotateTo, "time",2,"ignoretimescale",true));
			MeshCollider col=door.GetComponent<MeshCollider>();
			if(col)
			{
				col.enabled=false;
			}
			BoxCollider col2=door.GetComponent<BoxCollider>();
			if(col2)
			{
				col2.enabled=false;
			}
		}
		
		if(door2)
		{
			iTween.RotateTo(door2,iTween.Hash( "z",rotateTo, "time",2,"ignoretimescale",true));
			MeshCollider col=door2.GetComponent<MeshCollider>();
			if(col)
			{
				col.enabled=false;
			}
			
			BoxCollider col2=door2.GetComponent<BoxCollider>();
			if(col2)
			{
				col2.enabled=false;
			}
		}
		// The open sound is set only when a GameManager instance exists.
		if(SingeltonBase<GameManager>.Instance)
		{			
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.DOOR_OPEN);
		}
		
	}

	void OnTriggerExit(Collider other){
	
	}

	public void closeDoor()
	{
		// Closing uses the same DOOR_OPEN sound as opening. Both leaves swing back to z 0 and
		// their colliders close the doorway again.
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.DOOR_OPEN);
		iTween.RotateTo(door,iTween.Hash("z",0,"time",1,"ignoretimescale",true));
		if(door2)
		{
			iTween.RotateTo(door2,iTween.Hash("z",0,"time",1,"ignoretimescale",true));
		}
		foreach(GameObject leaf in new GameObject[]{door,door2})
		{
			if(leaf && leaf.GetComponent<MeshCollider>())
				leaf.GetComponent<MeshCollider>().enabled=true;
			if(leaf && leaf.GetComponent<BoxCollider>())
				leaf.GetComponent<BoxCollider>().enabled=true;
		}
	}

	void OnDrawGizmos () {
		
	}
}
