/*
 * Holds a door id and a reference to its DoorController.
 */
using UnityEngine;

public class Door : MonoBehaviour {
	public int doorId;
	public DoorController doorController;
}
