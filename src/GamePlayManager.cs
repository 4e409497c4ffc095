using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	public GameObject HUD;
	public GameObject MissionEndMenu;
	public GameObject Loading;
	public GameObject PauseMenu;
	// Use this for initialization
	void Start () {

		// Only the gameplay state shows the HUD; any other state leaves both objects as they were.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {
			HUD.SetActive (true);
			MissionEndMenu.SetActive (false);
		}

	}
}
