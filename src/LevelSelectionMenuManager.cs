/*
 * Registers the level selection screen with MenuManager, scrolls its mission list toward later
 * missions, and handles the rewarded-video and back-to-main-menu buttons.
 */
using UnityEngine;

public class LevelSelectionMenuManager : MonoBehaviour {

	public UIScrollView dragPanel;

	void Start () {
		sendReferenceToMenuManager();
		// Only missions 8 to 16 scroll the list. Mission 10, for example, moves it by -800 on x.
		if(UserPrefs.currentMissionNo > 7 && UserPrefs.currentMissionNo <= 16){

			dragPanel.MoveRelative(new Vector3(-(UserPrefs.currentMissionNo-2)*100,0,0));

		}
	}
	
	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);

	}
	
	public void freeGold(){
		UserPrefs.isRewardedAd=true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
	}
	
	public void GoBack(){
		
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
	}
}
