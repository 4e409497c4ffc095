/*
 * Holds a player GameObject set in the Inspector and has no behavior of its own.
 */
using UnityEngine;

public class PlayerCreator : MonoBehaviour {


	public GameObject player;

}
