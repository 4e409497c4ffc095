using System.Collections;
using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	public GameObject HUD;
	public GameObject MissionEndMenu;
	public GameObject Loading;
	public GameObject PauseMenu;
	// Use this for initialization
	IEnumerator Start () {

		// The scene starts under the loading screen, so the HUD waits for the gameplay state.
		while (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.GAMEPLAY) {
			yield return null;
		}
		HUD.SetActive (true);
		MissionEndMenu.SetActive (false);

	}
}
