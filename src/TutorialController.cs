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

	/// <summary>
	/// MiniMission.Start leaves mission 1's waves to the tutorial: they start once the mission is in
	/// play (the HUD calls this when it registers).
	/// </summary>
	public void startGamePlay () {
		if (UserPrefs.currentMissionNo == 1) {
			foreach (MiniMission miniMission in FindObjectsOfType (typeof(MiniMission)) as MiniMission[]) {
				if (miniMission.enemyWaveList.Count != 0) {
					miniMission.startMovingZombies ();
				}
			}
		}
	}
}
