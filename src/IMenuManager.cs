/*
 * Subclasses receive menu clicks as a button name plus the pressed GameObject.
 */
using UnityEngine;

public abstract class IMenuManager : MonoBehaviour {
	
	public abstract void onClickFunction(ButtonNames.ButtonName btnName, GameObject btn);

}
