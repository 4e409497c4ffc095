/*
 * At start, shows the story screen and disables player controls through the HUD manager. It
 * switches the sound state to help after 1.5 seconds and skips the story after 10.
 */
using UnityEngine;

public class StoryController : MonoBehaviour {


	private HudMenuManager hudmenuManager;
	void Start () {
		hudmenuManager =  GameObject.FindObjectOfType(typeof(HudMenuManager)) as HudMenuManager;
		hudmenuManager.showHideStory(true);
		hudmenuManager.DisablePlayerControls(true);
		Invoke("skipStoryCamera",10);
		Invoke("SetSound",1.5f);
	}

	private void SetSound()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HELP);
	}
	private void skipStoryCamera()
	{
		hudmenuManager.skipStory();
		
	}
}
