using UnityEngine;

/// <summary>
/// Tracks the first-run tutorial. It sits in the menu scene and is kept across scene loads, so
/// gameplay sees the same instance; a copy in a reloaded menu scene removes itself.
/// </summary>
public class TutorialController : MonoBehaviour {

	/// <summary>
	/// The number is saved in PlayerData.tutorialState; a new record saves 3, which is DONE.
	/// </summary>
	public enum TutorialState
	{
		MAIN_MENU_PLAY,
		MISSION_ACCEPT,
		GAME_PLAY_LOOK_AROUND,
		DONE
	}

	public static TutorialController instance;
	public TutorialState currentState;

	void Awake () {
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Read in Start, after PlayerDataController's Awake has loaded the saved record.
	/// </summary>
	void Start () {
		if (instance == this) {
			currentState = (TutorialState)SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState;
		}
	}
}
