/*
 * Drives the end-of-mission screens during gameplay. Each time the object is enabled, OnEnable
 * reads the game state and, for the fail, complete and revive states, clears every panel and shows
 * the matching one. The fail and complete panels appear through short real-time coroutines that
 * restore the time scale and then start the reward counters. The revive panel offers an ad video
 * or a gold payment, and each of those buttons is dimmed with its collider off when it cannot be
 * used. Continue, Retry and RateUs leave the screen by loading the menu scene or changing game
 * state, and static flags share revive status with other code.
 */
using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;

public class MissionEndMenuManager : IMenuManager {

	public static bool IS_REVIEW_PLAYER_SHOWN = false;
	/// <summary>
	/// Set true only once the completion panel is up, and cleared on each enable and after the rate
	/// prompt shows; Continue needs it true before it can offer the rate prompt.
	/// </summary>
	bool isGameCompleted = false;

	public GameObject MissionEndScreen;
	public GameObject zombieKilled;
	public GameObject missionCompleteBonus;
	public GameObject totalGold;
	public GameObject totalCash;
	public UILabel goldvalue;

	public GameObject MissionEnd;
	public GameObject MissionComplete;
	public GameObject MissionFail;
	public GameObject MissionCompleteLoading;
	public GameObject MissionFailLoading;
	public GameObject ReviveMenu;
	public GameObject RateUsMenu_1;
	public GameObject RateUsMenu_2;
	public GameObject BG;
	public GameObject bloodParticles;
	public GameObject fire;



	/// <summary>
	/// Multiplier for gold: 1 normally, 2 when the player has double cash. OnEnable only ever
	/// raises it to 2; nothing in this class sets it back to 1.
	/// </summary>
	int doubleCash = 1;
	private int zombieKilledNumber;
	private int comboKillNumber;
	private int cash = 0;
	private int gold = 0;

	private int accuracy = 0;
	private bool iscounter = false;
	/// <summary>
	/// Static so other code can read whether a revive was chosen. It is cleared on each enable and
	/// set by either revive path.
	/// </summary>
	public static bool isRevivePlayer = false;
	public UISprite watchVideo;
	public UISprite  GoldSprite;
	void Start () {
		
	}
	
	void OnEnable()
	{
		if(SingeltonBase<PlayerDataController>.Instance.playerData.isDoubleCash) {
			
			doubleCash = 2;
		}
		// Computed on every enable, including the revive case, although only the completion branch
		// passes it on to the rank controller. A percentage of shots that hit; 0 with no shots.
		accuracy =  MissionManager.totalShots > 0 ? (int)(MissionManager.totalHits*100/MissionManager.totalShots) : 0;
		isGameCompleted = false;

		// LEVELFAIL hides the tagged DAN object, clears all panels, then shows the fail panel
		// after a tiny real-time delay and marks the game over.
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELFAIL)
		{
			if(GameObject.FindGameObjectWithTag("DAN"))
				GameObject.FindGameObjectWithTag("DAN").SetActive(false);
			deactiveAllScreens();
			StartCoroutine(setFailActive(0.01f));
			// On the first mission with the tutorial unfinished, the tutorial goes back to the
			// main-menu play step. It is stored in player data as the enum's hash code, which for
			// an enum is its underlying int.
			if(UserPrefs.currentMissionNo == 1 && TutorialController.instance.currentState != TutorialController.TutorialState.DONE)
			{
				TutorialController.instance.currentState = TutorialController.TutorialState.MAIN_MENU_PLAY;
				SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState = TutorialController.instance.currentState.GetHashCode();
			}
			SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionFail:Mission"+UserPrefs.currentMissionNo);
			GameManager.isGameOver = true;

		}
		else if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELCOMPLETE)
		{
			deactiveAllScreens();
			if(GameObject.FindGameObjectWithTag("DAN"))
				GameObject.FindGameObjectWithTag("DAN").SetActive(false);
			StartCoroutine(setCompleteActive(0.01f));
			// Progress only advances when the mission just beaten is at or past the last completed
			// level. Example: last completed 3, mission 3 won, it becomes 4; replaying mission 2
			// leaves it at 4.
			if(UserPrefs.currentMissionNo >= SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel)
				SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel++;

			SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState = TutorialController.instance.currentState.GetHashCode();

			// Experience is credited before the rank check and the save, so any rank-up counts
			// this mission and is stored with it.
			SingeltonBase<PlayerRankController>.Instance.calculatePlayerExperiencePoints(accuracy,MissionManager.totalKills);
			SingeltonBase<PlayerRankController>.Instance.RankUpCheck();
			SingeltonBase<PlayerDataController>.Instance.Save();
			SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionSuccess:Mission"+UserPrefs.currentMissionNo);
			GameManager.isGameOver = true;

		}
		else if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.REVIVE)
		{
			deactiveAllScreens();
			ReviveMenu.SetActive(true);
			fire.SetActive(true);
		}

		isRevivePlayer = false;
		// Shows the same gold cost that UseGoldToRevive checks and charges.
		goldvalue.text = Constants.goldToRevive+" GOLD \n TO REVIVE";
		sendReferenceToMenuManager();

		// Button availability is refreshed on every enable. Usable buttons are opaque with the
		// collider on; unusable ones are half transparent with it off. The collider check skips a
		// button that has none.
		if(SingeltonBase<AdsManager>.Instance.isRewardedVideoAvailable()) {
			watchVideo.alpha = 1;
			if(watchVideo.gameObject.GetComponent<BoxCollider>())
				watchVideo.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			if(watchVideo.gameObject.GetComponent<BoxCollider>())
				watchVideo.gameObject.GetComponent<BoxCollider>().enabled = false;
			watchVideo.alpha =0.5f;
		}

		// The gold button follows the same rule, using the same cost that UseGoldToRevive checks
		// before charging.
		if(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() >= Constants.goldToRevive) {
			GoldSprite.alpha = 1;
			if(GoldSprite.gameObject.GetComponent<BoxCollider>())
			GoldSprite.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			if(GoldSprite.gameObject.GetComponent<BoxCollider>())
				GoldSprite.gameObject.GetComponent<BoxCollider>().enabled = false;
			GoldSprite.alpha = 0.5f;
		}
	
	}
	
	/// <summary>
	/// Writes the kill count straight into the label, without the counter animation.
	/// </summary>
	public void setFinalValues()
	{
				
		zombieKilled.GetComponent<UILabel>().text = MissionManager.totalKills.ToString();
	}
	
	
	/// <summary>
	/// Example: 10 kills, mission gold 50, double cash on. Multiplication binds first, so the total
	/// counts to 10 + 50*2 = 110: only the bonus is doubled, while the bonus label shows the
	/// undoubled 50.
	/// </summary>
	public void setMissionCompleteRewards() {
		
		startLabelCounter(zombieKilled,MissionManager.totalKills);
		startLabelCounter(totalGold, MissionManager.totalKills + MissionManager.mission[UserPrefs.currentMissionNo-1].gold * doubleCash);
		startLabelCounter(missionCompleteBonus,MissionManager.mission[UserPrefs.currentMissionNo-1].gold);
		startLabelCounter(totalCash, MissionManager.mission[UserPrefs.currentMissionNo-1].cashToEarn);
		
		// setPlayerGold is passed an amount to add, as UseGoldToRevive passes a negative one. The
		// player gets the total shown and the mission's cash.
		SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (MissionManager.totalKills + MissionManager.mission[UserPrefs.currentMissionNo-1].gold * doubleCash);
		SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash (MissionManager.mission[UserPrefs.currentMissionNo-1].cashToEarn);
		SingeltonBase<PlayerDataController>.Instance.Save();
		
	}

	/// <summary>
	/// Example: 10 kills with double cash shows a total of 20 and a bonus of 0. Only the labels
	/// change here; no gold or cash is credited before the save.
	/// </summary>
	public void setMissionFailRewards() {
		startLabelCounter (zombieKilled, MissionManager.totalKills);
		startLabelCounter (missionCompleteBonus, 0);
		startLabelCounter (totalGold, MissionManager.totalKills * doubleCash);
		
		SingeltonBase<PlayerDataController>.Instance.Save();
	}
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so this stalls while Time.timeScale is 0. After one second
	/// it shows the background and the given panel.
	/// </summary>
	public IEnumerator setReviveActive(GameObject ob)
	{
		yield return new WaitForSeconds(1.0f);
		BG.SetActive(true);
		ob.SetActive(true);
	}




	/// <summary>
	/// Integer division halves head shots, so 5 head shots add 2 skulls.
	/// </summary>
	private void saveTotalValues()
	{
		UserPrefs.totalCash +=  cash;
		UserPrefs.totalSkulls += MissionManager.headShots/2;
		UserPrefs.Save();
	}

	/// <summary>
	/// Each label passed in needs a CounterAnimation component, or GetComponent returns null and
	/// the call throws.
	/// </summary>
	private void startLabelCounter(GameObject label, long target)
	{
		label.GetComponent<CounterAnimation>().StartCounter(target,0);
	}


	/// <summary>
	/// Registers under the MissionFailMenuManager key for the fail, complete and revive screens
	/// alike, and runs on every enable.
	/// </summary>
	private void sendReferenceToMenuManager()
	{
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.MissionFailMenuManager,gameObject);
	}
	public void playButtonSound()
	{
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	/// <summary>
	/// Every call raises the shared rate count. The prompt shows only when the count is a multiple
	/// of 3 (3, 6, 9), the player has not rated or declined, and the mission was completed.
	/// Clearing isGameCompleted makes the next Continue go to the menu.
	/// </summary>
	public void Continue()
	{
		SingeltonBase<GameManager>.Instance.RateUsCount++;
		if(SingeltonBase<GameManager>.Instance.RateUsCount%3 == 0 && !UserPrefs.isRatesUS &&isGameCompleted)
		{
			Debug.LogError("Show rate us");
			deactiveAllScreens();
			RateUsMenu_1.SetActive(true);
			isGameCompleted = false;
			
		}
		else {
			// Otherwise unused assets are freed, the menu scene starts loading asynchronously,
			// time scale is restored and the state becomes SHOWAD.
			Resources.UnloadUnusedAssets();
			Application.LoadLevelAsync(Constants.SCENE_MENU);
			Time.timeScale = 1;
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.SHOWAD);	
		}
	}
	
	/// <summary>
	/// Declining marks rating as done so the prompt never returns. Since isGameCompleted was
	/// already cleared when the prompt showed, the Continue call loads the menu.
	/// </summary>
	public void rateNo() {
		UserPrefs.isRatesUS = true;
		UserPrefs.Save();
		Continue();
	}


	/// <summary>
	/// Each show path calls this first so that only one panel is visible. The outer
	/// MissionEndScreen is left as it is.
	/// </summary>
	private void deactiveAllScreens()
	{
		BG.SetActive(false);
		fire.SetActive(false);
		MissionEnd.SetActive(false);
		ReviveMenu.SetActive(false);
		MissionFail.SetActive(false);
		RateUsMenu_1.SetActive(false);
		RateUsMenu_2.SetActive(false);
		bloodParticles.SetActive(false);
		MissionComplete.SetActive(false);
		MissionFailLoading.SetActive(false);
		MissionCompleteLoading.SetActive(false);
	}
	/// <summary>
	/// Moves from the first rate prompt to the second.
	/// </summary>
	public void Enjoying()
	{
		deactiveAllScreens();
		RateUsMenu_2.SetActive(true);
	}

	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		switch(btnName)
		{
		case ButtonNames.ButtonName.NEXT:
			break;
		}
	}
	/// <summary>
	/// Only acts when a video is ready: it starts the ad, flags the revive and hides the whole end
	/// screen. Unlike UseGoldToRevive, it does not return to gameplay itself. Without a video, the
	/// button is only dimmed.
	/// </summary>
	public void WatchVideoToRevive() {
		if(SingeltonBase<AdsManager>.Instance.isRewardedVideoAvailable()) {
			SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
			isRevivePlayer = true;
			MissionManager.LastBullet = false;
			MissionEndScreen.SetActive(false);
			deactiveAllScreens();
		}
		else {
			watchVideo.alpha =0.5f;
		}
	}
	
	void deactiveAfterVideoCalled() {
		MissionEndScreen.SetActive(false);
		deactiveAllScreens();
	}
	/// <summary>
	/// Charges the cost by passing a negative amount to setPlayerGold and saves. It then clears the
	/// game-over flags and returns to gameplay. If the player cannot pay, nothing happens.
	/// </summary>
	public void UseGoldToRevive() {
		if(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() >= Constants.goldToRevive) {
			SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (-Constants.goldToRevive);
			SingeltonBase<PlayerDataController>.Instance.Save();
			isRevivePlayer = true;
			Time.timeScale = 1;
			MissionManager.LastBullet = false;
			GameManager.isGameOver = false;
			SingeltonBase<MenuManager>.Instance.Revive();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		}
	}
	/// <summary>
	/// Declining the revive runs the same failure steps as the LEVELFAIL branch of OnEnable and
	/// also turns story mode off.
	/// </summary>
	public void Die()
	{	
		Time.timeScale = 1;
		deactiveAllScreens();
		StartCoroutine(setFailActive(0.01f));
		GameManager.isGameOver = true;
		ModeController.isStoryModeActive = false;
		if(UserPrefs.currentMissionNo == 1 && TutorialController.instance.currentState != TutorialController.TutorialState.DONE)
		{
			TutorialController.instance.currentState = TutorialController.TutorialState.MAIN_MENU_PLAY;
			SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState = TutorialController.instance.currentState.GetHashCode();
		}
		SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionFail:Mission"+UserPrefs.currentMissionNo);
		if(GameObject.FindGameObjectWithTag("DAN"))
			GameObject.FindGameObjectWithTag("DAN").SetActive(false);
	}
	
	/// <summary>
	/// After a scaled 0.2 seconds, restores the previous game state and shows the HUD.
	/// </summary>
	IEnumerator waitToHideSubScreen()
	{
		yield return new WaitForSeconds(0.2f);
		SingeltonBase<GameManager>.Instance.SetGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
		SingeltonBase<MenuManager>.Instance.showHUDOnRevive();
	}
	/// <summary>
	/// Opens the store page that matches the build flag and marks rating as done. It then destroys
	/// this menu object and loads the menu scene.
	/// </summary>
	public void RateUs()
	{
		if(UserPrefs.isAmazonBuild)
		{
			Application.OpenURL("amzn://apps/android?p=com.example.underwater.seamonsterhunter.snipinggame");
		}
		else {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.underwater.seamonsterhunter.snipinggame");
		}
		
		UserPrefs.isRatesUS = true;
		UserPrefs.Save();
		Destroy(gameObject);
		Resources.UnloadUnusedAssets();
		Application.LoadLevelAsync(Constants.SCENE_MENU);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.SHOWAD);
	}
	
	void sendRateUsCall()
	{
		
	}

	/// <summary>
	/// SHOWAD is set first. Then, on mission 1 with the tutorial unfinished, the tutorial goes back
	/// to the look-around step. Slow motion is cleared and the state moves to LOADING with a click
	/// sound.
	/// </summary>
	public void Retry()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.SHOWAD);
		if(UserPrefs.currentMissionNo == 1 && TutorialController.instance.currentState != TutorialController.TutorialState.DONE)
		{
			TutorialController.instance.currentState = TutorialController.TutorialState.GAME_PLAY_LOOK_AROUND;
			SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState = TutorialController.instance.currentState.GetHashCode();
		}

		UserPrefs.slowMoUse = false;
		Resources.UnloadUnusedAssets();
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Waits in real time, so the wait ends even if Time.timeScale is 0 when it starts. With 0.01
	/// seconds this lasts about a frame.
	/// </summary>
	public IEnumerator setCompleteActive(float time) {
		var start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time)
		{
			yield return null;
		}
		Time.timeScale = 1;
		// Set only here, once the panel is up, so a Continue pressed before this point cannot show
		// the rate prompt.
		isGameCompleted = true;
		BG.SetActive(true);
		MissionCompleteLoading.SetActive(false);
		MissionComplete.SetActive(true);
		MissionEnd.SetActive(true);
		bloodParticles.SetActive(true);
		fire.SetActive(true);
		setMissionCompleteRewards();
	}
	
	/// <summary>
	/// Uses the same real-time wait, then shows the fail panel and starts the fail counters.
	/// </summary>
	public IEnumerator setFailActive(float time) {
		var start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time)
		{
			yield return null;
		}
		Time.timeScale = 1;
		BG.SetActive(true);
		MissionFailLoading.SetActive(false);
		MissionFail.SetActive(true);
		MissionEnd.SetActive(true);
		bloodParticles.SetActive(true);
		fire.SetActive(true);
		setMissionFailRewards();
	}
	
}
