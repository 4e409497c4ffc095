/*
 * Routes menu and HUD work between GameManager states and screen prefabs loaded from
 * Resources/Menus. Screens are kept in a dictionary keyed by the name of the state that was
 * current when register ran; each entry is a list with the screen GameObject first. SwitchMenu
 * destroys the previous screen unless its state is major, then instantiates the prefab for the new
 * state. The back key runs BackButtonHandling, which picks a transition from the current state.
 * Most other methods look up a registered screen, usually the GAMEPLAY HUD, and forward a call to
 * a component on it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;


public class MenuManager : SingeltonBase<MenuManager> {
	
	/// <summary>
	/// Screen objects whose names, uppercased, must parse as GameManager.GameState values for
	/// ChangeState; currentMenu indexes into this array.
	/// </summary>
	public GameObject[] MenusArray;
	public int currentMenu;
	AsyncOperation async;	
	/// <summary>
	/// Keys are GameState.ToString() values such as "GAMEPLAY", and index 0 of each list holds the
	/// screen GameObject. A state has at most one screen, because register replaces an existing
	/// entry.
	/// </summary>
	Dictionary<string, List<object>> dictionary = new Dictionary<string, List<object>>();

	public bool isMainMenu;
	
//	Update is called once per frame
	void Update () {
	
		// Unity reports the Android back button as KeyCode.Escape, so this handles both the
		// keyboard key and the device back key.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			BackButtonHandling();
		}
	}
	
	void Start () {		
		// Puts GameManager into MAINMENU when this component starts, before any back press can be
		// handled.
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.MAINMENU);
	}
	
	public void ChangeState () {
		
		GameManager.GameState choice;
		// Enum.Parse is case-sensitive by default, hence ToUpper: an object named
		// "LevelSelectionMenu" becomes "LEVELSELECTIONMENU". A name matching no state throws
		// ArgumentException, and an out-of-range currentMenu throws IndexOutOfRangeException.
		choice = (GameManager.GameState)Enum.Parse (typeof(GameManager.GameState),  MenusArray[currentMenu].name.ToUpper());
		// Only MAINMENU, LOADING and LEVELSELECTIONMENU are acted on, each with the button click
		// sound; any other parsed state leaves GameManager unchanged.
		switch(choice)
		{	
		case GameManager.GameState.MAINMENU:			
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
			break;
			
		case GameManager.GameState.LOADING:
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
			break;
			
		case GameManager.GameState.LEVELSELECTIONMENU :
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELSELECTIONMENU);
			break;
		}
		
	}
	
	public IEnumerator LoadScene(float waitTime)
	{
		// Instantiates the loading prefab directly, without the registration check that
		// InstantiateMenuScreen applies.
		Instantiate(Resources.Load("Menus/Loading"));
		yield return async;
	}
	
	/// <summary>
	/// Called from Update on Escape. Looks up the screen registered for the current state, then
	/// chooses a transition by state.
	/// </summary>
	public void BackButtonHandling( )
	{
		// A state with no registered screen (CPCategory, SHOWAD, LASTBULLETANIMATION, ...) ignores
		// the back key.
		if (!dictionary.ContainsKey(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString())) return;
		// The screen for the current state; some branches below destroy it, others only change
		// state and leave it alive.
		List<object> values = dictionary[SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString()];
		GameObject screen = values[0] as GameObject;
		switch (SingeltonBase<GameManager>.Instance.GetCurrentGameState ()) 
		{
		case GameManager.GameState.SETTINGS :
			// Settings, out-of-cash and thank-you overlays share one rule: back returns to the
			// state that was active before them and destroys the overlay.
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			GameObject.Destroy(screen);
			break;

		case GameManager.GameState.LEVELSELECTIONMENU :
			// Back does nothing on level selection, level complete and level fail, although unused
			// assets are still unloaded below.
			break;

		case GameManager.GameState.MAINMENU:
			// While the tutorial is not DONE, back is swallowed on the main menu and in gameplay;
			// this early return also skips UnloadUnusedAssets.
			if (TutorialController.instance.currentState != TutorialController.TutorialState.DONE) {
				return;
			}
			MainmenuBackHandling();
			break;

				
			case GameManager.GameState.STORE :		
			// Store and bank screens always return to MAINMENU, whichever state opened them.
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
				break;
				
			case GameManager.GameState.UNLOCKMISSION :
				// Unlock-mission and rate-us both reload the menu scene asynchronously; rate-us
				// also resets timeScale to 1, since the global time scale carries into the new
				// scene.
				UserPrefs.isloading = true;
				InstantiateMenuScreen("Loading");
				Application.LoadLevelAsync(Constants.SCENE_MENU);
				break;
				
				
			case GameManager.GameState.OUTOFCASH :		
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			GameObject.Destroy(screen);
			break;
	
		case GameManager.GameState.GAMEPLAY:
			if (TutorialController.instance.currentState != TutorialController.TutorialState.DONE) {
				return;
			}
			showHidePauseMenu();
			break;
				
				
			case GameManager.GameState.THANKYOU :		
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			GameObject.Destroy(screen);
			break;

		case GameManager.GameState.RATEUS :		
			GameObject.Destroy(screen);
			InstantiateMenuScreen("Loading");
			Application.LoadLevelAsync(Constants.SCENE_MENU);
			Time.timeScale = 1f;
			break;
						
			case GameManager.GameState.BUYWEAPON :
			// Destroy only takes effect at the end of the frame, so the entry is removed at once
			// rather than left pointing at the dying screen. The click sound is played alone, and
			// the previous state is restored through SetCurrentGameState rather than the
			// state-changing ChangeState overload.
			GameObject.Destroy(screen);
			Deregister(GameManager.GameState.BUYWEAPON);
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GameManager>.Instance.SetCurrentGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState() );
			break;

		case GameManager.GameState.LEVELCOMPLETE:
			break;

		case GameManager.GameState.LEVELFAIL:		
			break;
			
		case GameManager.GameState.PAUSED:
			// Resuming from pause returns to the state before the pause and restores normal time
			// flow; the pause screen is not destroyed in this branch.
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState ());
			Time.timeScale = 1f;
			break;

		case GameManager.GameState.BANKSCREEN:
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
			break;
			default:
				break;
		
		}		

		// Runs after every back press that reaches the switch, apart from the tutorial early
		// returns, freeing assets no longer referenced by destroyed screens.
		Resources.UnloadUnusedAssets();
		
		
	}
	
	/// <summary>
	/// The manager argument is not read; this overload stores reference exactly like the
	/// one-argument register. The key is the GameManager state at call time, so a screen must
	/// register while its own state is current or it is filed under another state's name.
	/// </summary>
	public void register (MenuManagerEnums.MenuManager manager, GameObject reference)
    {

        List<object> values = new List<object>();
	
		values.Add( reference);
		
		if (!dictionary.ContainsKey(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString () ) )
        {
            dictionary.Add(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString(), values);
        }
        else
        {
            // Remove then Add replaces the old entry, dropping the reference to the earlier screen
            // without destroying it.
            dictionary.Remove(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString());
            dictionary.Add(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString(), values);
        }
    }
	
	/// <summary>
	/// Same behaviour as the overload above: files reference under the current state's name and
	/// replaces any earlier entry.
	/// </summary>
	public void register (GameObject reference)
    {

        List<object> values = new List<object>();
	
		values.Add( reference);
		
		if (!dictionary.ContainsKey(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString () ) )
        {
            dictionary.Add(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString(), values);
        }
        else
        {
            dictionary.Remove(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString());
            dictionary.Add(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString(), values);
        }
    }
	
    /// <summary>
    /// Removes only the dictionary entry and leaves the screen object alive; an unregistered state
    /// is ignored.
    /// </summary>
    public void Deregister(GameManager.GameState state)
    {
        if (dictionary.ContainsKey(state.ToString()))
        {
			Debug.Log("unregistered state:  "+state);
            dictionary.Remove(state.ToString());
        }
    }
	
	/// <summary>
	/// Destroys the screen at once with DestroyImmediate, with asset destruction allowed by the
	/// true argument, then removes its entry. Nothing happens if the state has no registered
	/// screen.
	/// </summary>
	public void destroyScreen( GameManager.GameState menu)
    {
		if (dictionary.ContainsKey(menu.ToString() ))
        {

			List<object> values = dictionary[menu.ToString()];
			GameObject screen = values[0] as GameObject;

            DestroyImmediate(screen, true);
			Deregister(menu);	
			Debug.Log("screen destroyed:   "+menu);										
        }
    }
	
	/// <summary>
	/// Reads from the previous state's screen, so call it right after leaving a store,
	/// environments, weapon or levels screen. Any other previous state is treated as the levels
	/// screen, and GetComponent returns null if that screen lacks MissionsMenuManager.
	/// </summary>
	public List<object> getValues()
	{
		// Throws KeyNotFoundException if the previous state has no registered screen.
		List<object> values =dictionary[SingeltonBase<GameManager>.Instance.GetPreviousGameState().ToString()];
        GameObject screen = values[0] as GameObject;
		
		if(SingeltonBase<GameManager>.Instance.GetPreviousGameState() == GameManager.GameState.STORE)
		{
				return screen.GetComponent<StoreMenuManager>().getValues();
		}
		else if(SingeltonBase<GameManager>.Instance.GetPreviousGameState() == GameManager.GameState.ENVIRONEMNTS)
		{
				return screen.GetComponent<EnvironmentsMenuManager>().getValues();
		}
		else if(SingeltonBase<GameManager>.Instance.GetPreviousGameState() == GameManager.GameState.WEAPONSCREEN)
		{
				return screen.GetComponent<GunShopMenuManager>().getValues();
		}
		else {
				return screen.GetComponent<MissionsMenuManager>().getValues();
		}
		
	}
	
	 public void InstantiateMenuScreen(string menuName)
    {
        // The prefab is loaded only when the current state has no registered screen, so
        // re-entering a state whose screen is still registered does not create a second copy. An
        // unknown path makes Resources.Load return null, which Instantiate rejects.
        if (!dictionary.ContainsKey(SingeltonBase<GameManager>.Instance.GetCurrentGameState().ToString()))
        {
            Instantiate(Resources.Load("Menus/" + menuName));
        }

    }

    /// <summary>
    /// Receives the new state and reads the previous one from GameManager. Example: from GAMEPLAY
    /// to PAUSED the HUD stays, because GAMEPLAY is major, and SubMenus/PauseScreen is
    /// instantiated. From PAUSED back to GAMEPLAY the pause screen is destroyed, because PAUSED is
    /// not major, and the GAMEPLAY case only clears levelCompleteMenu.
    /// </summary>
    public void SwitchMenu(GameManager.GameState currentGameState)
    {
		GameManager.GameState previousState = SingeltonBase<GameManager>.Instance.GetPreviousGameState ();

        // Non-major screens such as pop-ups are destroyed when their state is left; major screens
        // stay until destroysAllScreensIfMajor clears them.
        if (!isMajorScreen(SingeltonBase<GameManager>.Instance.GetPreviousGameState()))
        {			
			destroyScreen(previousState);
			Deregister (previousState);
		
        }


        switch (currentGameState)
        {
		        
            case GameManager.GameState.MAINMENU:               
                InstantiateMenuScreen("MainMenu");
				break;

			case GameManager.GameState.LEVELSELECTIONMENU:
                InstantiateMenuScreen("LevelSelectionScreen");
                break;

			case GameManager.GameState.INVENTORYSCREEN:
					InstantiateMenuScreen("InventoryScreen");
				break;
			
			case GameManager.GameState.WEAPONSCREEN:
					InstantiateMenuScreen("WeaponScreen");
				break;			
					
			case GameManager.GameState.LOADING :
			
				// Loading resets timeScale so a paused or slowed game does not carry over.
				// Missions numbered below 3 mark the tutorial as not completed: currentMissionNo 2
				// gives false and 3 gives true.
				Time.timeScale = 1;
				StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(0.5f));
				if (UserPrefs.currentMissionNo < 3)
				{
					UserPrefs.isTutorialCompleted = false;
				}
				else {
					UserPrefs.isTutorialCompleted = true;
				}
				break;
						
			case GameManager.GameState.GAMEPLAY :
					// levelCompleteMenu is false during play and becomes true once the level
					// complete screen is requested.
					ModeController.levelCompleteMenu = false;
				break;	
			
            case GameManager.GameState.LEVELCOMPLETE:
                ModeController.levelCompleteMenu = true;
				// Level complete, level fail and revive each play their sound in the same call
				// that requests their screen.
				SingeltonBase< GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELSUCCESSSOUND);
				InstantiateMenuScreen("SubMenus/LevelCompleteScreen");
                break;
			
			case GameManager.GameState.LEVELFAIL:
				InstantiateMenuScreen("SubMenus/LevelFailScreen");
				SingeltonBase< GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND);
				break;
			
			case GameManager.GameState.RATEUS:
				InstantiateMenuScreen("SubMenus/RateUsScreen");
				break;
			
			case GameManager.GameState.LEVELENJOY:
				InstantiateMenuScreen("SubMenus/LevelEnjoyScreen");	
				break;
			
			case GameManager.GameState.SETTINGS:
				InstantiateMenuScreen("SubMenus/Settings");	
				break;
			
			case GameManager.GameState.REVIVE:
				InstantiateMenuScreen("SubMenus/ReviveScreen");
				SingeltonBase< GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND);
				break;
			
			case GameManager.GameState.PAUSED:
				InstantiateMenuScreen("SubMenus/PauseScreen");
				
				break;
			
			case GameManager.GameState.OUTOFCASH:
				InstantiateMenuScreen("SubMenus/OutOfCash");
				break;
			
			case GameManager.GameState.BUYWEAPON:		
				InstantiateMenuScreen("SubMenus/BuyGunConfirm");
				break;
				
			case GameManager.GameState.BUYBOOST:		
				InstantiateMenuScreen("SubMenus/BuyBoostConfirm");
				break;
			
			case GameManager.GameState.BUYITEM:
				InstantiateMenuScreen("SubMenus/BuyItemConfirm");
				break;
			
			case GameManager.GameState.GAMECOMPLETE:
				InstantiateMenuScreen("SubMenus/GameCompletePopup");
				break;

			case GameManager.GameState.REWARD:
				InstantiateMenuScreen("SubMenus/RewardScreen");
				break;

			case GameManager.GameState.VIDEONOTAVAILABLE:
				InstantiateMenuScreen("SubMenus/VideoNotAvailableScreen");
				break;
		
            default:
                break;
        }
    }

   /// <summary>
   /// Exactly six states are major: GAMEPLAY, MAINMENU, LEVELSELECTIONMENU, WEAPONSCREEN,
   /// INVENTORYSCREEN and LOADING; every other state returns false.
   /// </summary>
   public bool isMajorScreen(GameManager.GameState state)
    {
       bool result = false;
		switch(state)
		{
			case GameManager.GameState.GAMEPLAY:
			result = true;
			break;
			case GameManager.GameState.MAINMENU:
			result = true;
			break;
			case GameManager.GameState.LEVELSELECTIONMENU:			
			result = true;
			break;
			case GameManager.GameState.WEAPONSCREEN:			
			result = true;
			break;
			
			case GameManager.GameState.INVENTORYSCREEN:			
			result = true;
			break;
			
			case GameManager.GameState.LOADING:			
			result = true;
			break;
		}
		
		return result;  
    }
	
	 /// <summary>
	 /// Clears the registry on entering a major state that has no screen yet, such as LOADING. Each
	 /// registered screen is passed to Destroy, which Unity defers to the end of the frame, and the
	 /// dictionary is emptied after the loop because changing it while enumerating would throw.
	 /// Re-entering a major state that is still registered leaves everything in place.
	 /// </summary>
	 public void destroysAllScreensIfMajor(GameManager.GameState state)
    {
        if (isMajorScreen(state) && !dictionary.ContainsKey(state.ToString()))
        {
            foreach (KeyValuePair<string,List<object>> element in dictionary)
            {
				List<object>objects =element.Value;

				GameObject objectToBeDestroyed= objects[0] as GameObject;
				Destroy(objectToBeDestroyed);
            }

			dictionary.Clear();
        }

    }
	
	/// <summary>
	/// Outcomes reported to UpdateUnityAdStatus; only FAILED and FINISHED change anything there,
	/// the rest are only logged.
	/// </summary>
	public enum UnityAdStatus
	{
		LOADED,
		DISPLAYED,
		FINISHED,
		SKIPPED,
		FAILED
	}
	
	public void UpdateUnityAdStatus(UnityAdStatus status)
	{
		Debug.Log("Unity Ads: Status = "+status);
		switch(status)
		{
			case UnityAdStatus.FAILED:
			UserPrefs.isUpgradeAd = false;
			// A failed ad switches to the video-not-available screen with the click sound.
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VIDEONOTAVAILABLE);
			break;
			
			case UnityAdStatus.FINISHED:
					// A finished video revives the player on the revive screen, grants a free gun
					// upgrade when isUpgradeAd is set, and otherwise opens the reward screen.
					if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.REVIVE)
					{
						// Game-over is cleared and the HUD's Revive runs before the switch back to
						// GAMEPLAY, which is requested without a sound.
						GameManager.isGameOver = false;
						Revive();
						SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
					}
					else if (!UserPrefs.isUpgradeAd)
					{
						SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.REWARD);
					}else
					{
						FreeUpgrade();
					}
									
				// Both flags are cleared after a finished video; a failed one clears the upgrade
				// flag above.
				UserPrefs.isRewardedAd = false;
				UserPrefs.isUpgradeAd = false;
			break;
		}
	}

	#region WeaponUpgradeController
	/// <summary>
	/// The weapon-screen helpers below act only when a WEAPONSCREEN screen is registered. The price
	/// lookups return 0 otherwise, so a 0 can mean either a real price of 0 or no registered weapon
	/// screen.
	/// </summary>
	public void refreshContent(PlayerGunSerialized playerGun)
	{
		if (dictionary.ContainsKey(GameManager.GameState.WEAPONSCREEN.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.WEAPONSCREEN.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<WeaponScreenMenuManager>().weaponScreenStatsController.refreshContent(playerGun);
		}
	}


	public int getGunUpgradePrice(PlayerGunSerialized gun)
	{
		if (dictionary.ContainsKey(GameManager.GameState.WEAPONSCREEN.ToString()) )
		{
			 List<object> values = dictionary[GameManager.GameState.WEAPONSCREEN.ToString()];
			GameObject screen = values[0] as GameObject;
			return screen.GetComponent<WeaponScreenMenuManager>().weaponScreenStatsController.getGunUpgradePrice(gun);
		}
		return 0;
	}

	public int getGunCashPrice(PlayerGunSerialized gun)
	{
		if (dictionary.ContainsKey(GameManager.GameState.WEAPONSCREEN.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.WEAPONSCREEN.ToString()];
			GameObject screen = values[0] as GameObject;
			return screen.GetComponent<WeaponScreenMenuManager>().weaponScreenStatsController.getGunCashPrice(gun);
		}
		return 0;
	}
	#endregion

	/// <summary>
	/// The screen registered under state must carry PlayerAwardsController, or GetComponent returns
	/// null and the call throws NullReferenceException; an unregistered state is skipped.
	/// </summary>
	public void RefreshPlayerData(GameManager.GameState state)
	{
		if (dictionary.ContainsKey(state.ToString() ) )
		{
			List<object> values = dictionary[state.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<PlayerAwardsController>().RefreshPlayerData();
		}
	}

	#region HudMenuManager
	/// <summary>
	/// The HUD helpers assume a GAMEPLAY entry. This one swallows any exception, so it does nothing
	/// before the HUD is registered; most of the others index the dictionary directly and throw
	/// KeyNotFoundException when the entry is missing.
	/// </summary>
	public  void displayEnemykillCount()
	{
		try
		{
			List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<HudMenuManager>().UpdateEnemyCountText();
		}
		catch(Exception e) {}
	}
	
	public  void showDinoInfo(EnemyController enemyController,float time)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().showenemyInfo(enemyController,time);
	}

	/// <summary>
	/// Reached from BackButtonHandling in GAMEPLAY once the tutorial is done; throws if no HUD is
	/// registered.
	/// </summary>
	public void showHidePauseMenu()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().Pause();
	}
	
	public void showAlert()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().showAlert();
	}
	
	/// <summary>
	/// Reads MissionManager's static flag directly and needs no registered screen.
	/// </summary>
	public bool isLastbullet()
	{
		return MissionManager.LastBullet;
	}
	
	public  void setShieldSprite()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().setShieldBar();
	}
	
	public  void levelEnd()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().levelEnd();
	}
	
	public void hideDeathSprite()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
	}
	
	public void RefillHealth()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().RefillHealth();
	}
	
	public void SetOverlay()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().showOverlay();
	}
	
	public void DestroyEnv()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().DestroyEnv();
	}
	
	/// <summary>
	/// Also called from UpdateUnityAdStatus after a finished video on the revive screen, before the
	/// state returns to GAMEPLAY.
	/// </summary>
	public void Revive()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().Revive();
	}
	
	public void setHealthBar (float health)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().setHealthBar(health);
	}
	
	public void setBossHealthBar (float health, float maxHealth)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().setBossHealthBar(health, maxHealth);
	}
	
	public void showHeadShot()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().ShowHeadShot();
	}
	
	public void DisablePlayerControls(bool isDisableCamera)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().DisablePlayerControls(isDisableCamera);
	}
	
	public void HideInstructionLabelText(float time)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().HideInstructionLabelText(time);
	}
	
	public void showObjectiveComplete(string ObjectiveCompeletionText, bool isShow)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
	}
	
	public  void showText(string text)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().showText(text);
	}
	
	public void SniperZoom()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().ZoomOut();
	}
	
	public void activeActionButton(TriggerSuccessFailureController triggerSuccessFailureController)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
	}
	
	public void disableControlsOnLevelEnd()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().DisableControlsOnLevelEnd();
	}
	
	public void deactivateBloodSprites ()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
	}
	
	public void releasePlayerTouches()
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
	}
	
	public void showHideAimTarget(bool isShow)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().ShowHideAimTarget(isShow);
	}
	
	public void setShieldBar(MenuEnums.ToggleState state)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().setShieldBar(state);
	}
	
	public void setAutoManualFire(bool isDown)
	{
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().isDown = isDown;
	}
	
	public void enablePlayerControles()
	{
		// timeScale is restored before the lookup, so time resumes even if no HUD is registered
		// and the lookup throws.
		Time.timeScale = 1;
		List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
		GameObject screen = values[0] as GameObject;
		screen.GetComponent<HudMenuManager>().enablePlayerControles();
	}
	#endregion

	/// <summary>
	/// Does nothing unless an ENVIRONEMNTS screen is registered; the next three methods likewise
	/// check for their entry before calling.
	/// </summary>
	public void ShowEpisodeUnlockAnim()
	{
		if (dictionary.ContainsKey(GameManager.GameState.ENVIRONEMNTS.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.ENVIRONEMNTS.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<EnvironmentsMenuManager>().animateUnlockEnvironment();
		}
	}
	public void showHUDOnRevive()
	{
		if (dictionary.ContainsKey(GameManager.GameState.GAMEPLAY.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<HudMenuManager>().showHUD();
		}
	}

	public void setFireButton (bool value)
	{
		if (dictionary.ContainsKey(GameManager.GameState.GAMEPLAY.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<HudMenuManager>().setFireButton(value);
		}
	}

	/// <summary>
	/// Purchase results go to the main menu screen. Any exception, including a missing MAINMENU
	/// entry, is swallowed and the result is dropped. On failure the sub-screen index comes from
	/// the enum's GetHashCode, which for an int-backed enum equals its numeric value.
	/// </summary>
	public void PurchaseProductResult(bool result, string text)
	{
		try
		{
			List<object> values = dictionary[GameManager.GameState.MAINMENU.ToString()];
			GameObject screen = values[0] as GameObject;
			if (result) {
				screen.GetComponent<MainMManager>().showPurchaseSucessfullMenu();
				screen.GetComponent<MainMManager>().RefreshPlayerData();
			}else {
				screen.GetComponent<MainMManager>().unsuccessfulPurchaseText.text = text;
				screen.GetComponent<MainMManager>().ShowSubScreen(MainMManager.SUB_SCREEN_NAMES.UNSUCCESSFUL_PURCHASE.GetHashCode());
			}
		}
		catch(Exception e) {}

	}

	/// <summary>
	/// Main-menu back press; exceptions are swallowed, so back does nothing if no main menu screen
	/// is registered.
	/// </summary>
	public void MainmenuBackHandling()
	{
		try
		{
			List<object> values = dictionary[GameManager.GameState.MAINMENU.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<MainMManager>().BackHandling();
		}
		catch(Exception e) {}
	}

	#region Reward
	/// <summary>
	/// The reward screens are shown on the main menu screen, and each method in this region
	/// swallows failures the same way.
	/// </summary>
	public void showRewardedScreen()
	{
		try
		{
			List<object> values = dictionary[GameManager.GameState.MAINMENU.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<MainMManager>().ShowVideoRewardMenu();
		}
		catch(Exception e) {}
	}
	public void FreeUpgrade()
	{
		try
		{
			// The main menu's weapon shop has no WEAPONSCREEN entry; it upgrades through MainMManager.
			if (!dictionary.ContainsKey(GameManager.GameState.WEAPONSCREEN.ToString()))
			{
				(dictionary[GameManager.GameState.MAINMENU.ToString()][0] as GameObject).GetComponent<MainMManager>().UpgradeGunForFree();
				return;
			}
			List<object> values = dictionary[GameManager.GameState.WEAPONSCREEN.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<WeaponScreenMenuManager>().UpgradeGunForFree();
		}
		catch(Exception e) {}
	}
	public void showNoRewardedScreen()
	{
		try
		{
			List<object> values = dictionary[GameManager.GameState.MAINMENU.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<MainMManager>().ShowNoVideoRewardMenu();
		}
		catch(Exception e) {}
	}
	#endregion

	/// <summary>
	/// Hit indicators are skipped, not thrown, when no HUD is registered; VenomIndication below
	/// follows the same rule.
	/// </summary>
	public void bloodIndication(EnemyEnums.HitIndicatorType scrtach, float angle)
	{
		if (dictionary.ContainsKey(GameManager.GameState.GAMEPLAY.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<HudMenuManager>().showScratch(scrtach, angle);
		}	
	}

	public void VenomIndication(float angle)
	{
		if (dictionary.ContainsKey(GameManager.GameState.GAMEPLAY.ToString()) )
		{
			List<object> values = dictionary[GameManager.GameState.GAMEPLAY.ToString()];
			GameObject screen = values[0] as GameObject;
			screen.GetComponent<HudMenuManager>().showVenom(angle);
		}	
	}
	
}
