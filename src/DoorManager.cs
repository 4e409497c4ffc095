/*
 * Keeps a registry of DoorControllers keyed by a string prefix plus the door id, and opens or
 * closes doors by id. Ids with no registered controller are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class DoorManager : MonoBehaviour {
	public static DoorManager Instance;
	public bool isTestMode = false;
	
	public void RegistarDoorController(DoorController doorController)
	{
		// The first controller registered for an id is kept; later ones with the same id are
		// dropped.
		if(!doorsMap.ContainsKey(DoorsKey+doorController.doorID))
		{
			doorsMap.Add(DoorsKey+doorController.doorID,doorController);
		}
		
	}
	
	
	
	private Dictionary<string,DoorController> doorsMap = new Dictionary<string, DoorController>();

	private string DoorsKey = "Doors_key_";

	void Awake () {
		Instance = this;
		//For Testing purpose
		if(isTestMode)
		{
			// isTestMode is read only here in Awake, so it must be set before the object wakes;
			// every registered door then opens after 10 seconds.
			Invoke("openAllDoors", 10f);
		}

	}

	void openAllDoors ()
	{
		foreach (KeyValuePair<string,DoorController> controller in doorsMap)
		{
			OpenDoor(controller.Value.doorID);
			
		}
	}

	public void OpenDoor(int doorId)
	{
		DoorController controller = null;
		doorsMap.TryGetValue(DoorsKey+doorId,out controller);
		if(controller)
			controller.openDoor();
		
	}
	
	public void CloseDoor(int doorId)
	{
		DoorController controller = null;
		doorsMap.TryGetValue(DoorsKey+doorId,out controller);
		if(controller)
			controller.closeDoor();
	}
}
