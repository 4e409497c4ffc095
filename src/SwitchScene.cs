using UnityEngine;

/// <summary>
/// Carries a request across a scene load: when set, the main menu opens on the missions screen
/// (MainMManager.Start clears it).
/// </summary>
public class SwitchScene : MonoBehaviour {

	public static bool loadMissionScreen = false;
}
