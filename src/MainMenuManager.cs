/*
 * Handles the main menu buttons. Settings and level selection change the game state, and freeGold
 * starts a rewarded video. Each of the two social buttons logs a design event, sets a UserPrefs
 * flag and opens an external page in the browser.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour {

	void Start () {
		sendReferenceToMenuManager();
	}

	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);
	}
	
	public void freeGold(){
		UserPrefs.isRewardedAd=true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
	}
	
	public void ShowFacebook(){
		SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Facebook");
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		// The flag is set as soon as the page is opened; nothing here checks what the player does
		// there.
		UserPrefs.isFbFan=true;
		Application.OpenURL("https://www.facebook.com/ExampleStudio/");
	}
	
	public void ShowTwitter(){
		SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Twitter");

		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		UserPrefs.isTwitterAnnouncer=true;
		Application.OpenURL("https://twitter.com/ExampleStudio");
	}
	
	public void ShowSettings(){
		
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.SETTINGS);
	}
	
	public void ShowLevelSelectionScreen(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELSELECTIONMENU);
	}
}
