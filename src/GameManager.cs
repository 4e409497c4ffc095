/*
 * Holds the game's flow state and routes menu changes, sounds, ads, analytics events and store
 * purchases through the other singleton managers. The two-argument ChangeState is the main entry
 * point. It counts level completions and may divert a level result to the CPCategory screen,
 * saving the intended state for SwitchBackToBeforeCPState to replay later. Otherwise it logs a
 * design event and applies the sound state and then the game state. Store results arrive in
 * PurchaseProductResult, which credits gold or coins and triggers a popup, and fixed if-else
 * tables map package numbers to product ids, amounts and prices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : SingeltonBase<GameManager>
{ 

    void Start ()
    {
    }

    // The saved settings come back when the game starts, before the menus read them.
    public override void Awake ()
    {
        base.Awake ();
        // Only the object that the base class registered as Instance loads prefs, so any other
        // GameManager instance leaves them alone.
        if (SingeltonBase<GameManager>.Instance == this)
        {
            UserPrefs.Load ();
        }
    }

    /// <summary>
    /// Static flags, so they are shared by every GameManager instance and keep their values without
    /// going through Instance.
    /// </summary>
    public static bool isGameOver = false;
    public static bool isGameComplete = false;
    public enum GameState
    {
        MAINMENU,
        LEVELSELECTIONMENU,
        INVENTORYSCREEN,
        WEAPONSCREEN,
        LOADING,
        GAMEPLAY,
        LASTBULLETANIMATION,
        BUYBOOST,
        BUYITEM,
        BUYWEAPON,
        DAILYBONUS,
        GAMECOMPLETE,
        LEVELCOMPLETE,
        LEVELENJOY,
        LEVELFAIL,
        VIDEONOTAVAILABLE,
        REWARD,
        OUTOFCASH,
        PAUSED,
        RATEUS,
        REVIVE,
        SETTINGS,
        SHOWAD,
        CPCategory,
        GAMEPLAYEXIT,
        THANKYOU,
        REFILLENERGY,
        UNLOCKMISSION,
        UNLOCKALLWEAPONS,
        BANKSCREEN,
        STORE ,
        BUYEQUIPMENT,
        BUYPACKAGE,
		ENVIRONEMNTS
    };
    
    public enum SoundState
    {
        BUTTONCLICKSOUND,
        LEVELFAILSOUND,
        LEVELSUCCESSSOUND,
        POPUPSOUND,
        MUTESOUND,
        UNMUTESOUND,
        MUTEMUSIC,
        UNMUTEMUSIC,
        IAPSUCCESSSOUND,
        ENEMYHITSOUND,
        FEMALEZOMBIEHITSOUND,
        ENEMYDEATHSOUND,
        FEMALEZOMBIEDEATHSOUND,
        PLAYERDEATHSOUND,
        CIVILIANSHOUTSOUND,
        EXPLOSIONSOUND,
        SNIPERFIRESOUND,
        RIFLEFIRESOUND,
        GUNRELOADSOUND,
        LEVELLOADINGCOMPLETE,
        MAINMENU,
        TIMEENDING,
        HELICOPTERSOUND,
        GAMEPLAYSOUND,
        MENUSSOUND,
        AMBULANCESOUND,
        REFILLENERGY,
        ALARM,
        LEVELUP,
        ENEMYSNIPERFIRE,
        ENEMYASSUALTFIRE1,
        ENEMYASSUALTFIRE2,
        NONE,
        HEARTBEAT,
        TYPEWRITERSHORT,
        TYPEWRITERLONG,
        SLOW_WALK,
        WALK,
        RUN,
        IDLE,
        OBJECTIVE_COMPLETE,
        ARROW_BLINK,
        GLASS_BREAKING_SOUND,
        LAST_ENEMY_DEATH_SOUND,
        BEEP_SOUND,
        PLAYER_HIT,
        COINS_PICK,
        SHOT_GUN_RELOAD_SOUND,
        DOOR_OPEN,
        HEADSHOT,
        HELP,
        BLOOD_SPLATTER
        
    };

    public delegate void StateHandler(GameState state);


    /// <summary>
    /// Only SetGameState, the two-argument ChangeState and the public setters write these two
    /// fields; previousGameState lets callers return to the screen before the current one.
    /// </summary>
    private GameState currentGameState;
    private  GameState previousGameState;
    private SoundState currentSoundState;
    
    /// <summary>
    /// The level result and its sound saved while the CPCategory screen is shown, replayed by
    /// SwitchBackToBeforeCPState.
    /// </summary>
    private GameState beforeCPState;
    private SoundState beforeCPStateSound;



    private bool gameLaunch = true;

    /// <summary>
    /// Once set by the two-argument ChangeState, nothing here clears it, so the CPCategory screen
    /// is entered at most once until other code resets the flag.
    /// </summary>
    public bool CPShown = false;
    /// <summary>
    /// True when the interstitial ad was not loaded at the last level result, which forces the
    /// CPCategory screen regardless of mission number.
    /// </summary>
    public bool CPFallBack = false;

    /// <summary>
    /// Incremented on every LEVELCOMPLETE request; ChangeState(GameState) uses it modulo 3 to
    /// decide when to show LEVELENJOY.
    /// </summary>
    public int RateUsCount = 0; 

    IEnumerator loadUserPrefs()
    {


        yield return new WaitForSeconds(0.01f);
        UserPrefs.Load();



    }


    public SoundState GetSoundState()
    {

        return currentSoundState;
    }

    public GameState GetCurrentGameState()
    {
        return currentGameState;
    }

    public GameState GetPreviousGameState()
    {
        return previousGameState;
    }


    private void SetSoundState(SoundState state)
    {


        currentSoundState = state;


    }

    public void SetCurrentGameState(GameState state)
    {

        currentGameState = state;


    }

    public void SetPreviousGameState(GameState state)
    {

        previousGameState = state;


    }

    /// <summary>
    /// Shifts the current state into previous before storing the new one, e.g. current GAMEPLAY
    /// then SetGameState(PAUSED) gives previous GAMEPLAY, current PAUSED.
    /// </summary>
    public void SetGameState(GameState state)
    {

        previousGameState = currentGameState;

        currentGameState = state;


    }



    public void ChangeState(SoundState soundState)
    {
        // The state is stored before PlaySound is called; PlaySound takes no argument, so the
        // stored state is the only sound choice this call passes on.
        SetSoundState(soundState);

        SingeltonBase<SoundManager>.Instance.PlaySound();

    }


    public void ChangeState(GameState state)
    {

        // Snapshot the states before anything changes so the previous state can be restored at the
        // end when neither screen is major.
        GameState pGameState = previousGameState;
        GameState cGameState = currentGameState;

        // Runs before the state update, so MenuManager still sees the old current state while
        // deciding what to destroy for the new one.
        SingeltonBase<MenuManager>.Instance.destroysAllScreensIfMajor(state);

        SetGameState(state);
        Resources.UnloadUnusedAssets();
        
        // An ad display is requested on every game state change, not only on level results.
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    
        // A RateUsCount of 0 also passes the modulo test. Through the two-argument ChangeState the
        // count is already incremented, so the first completion gives 1 and is skipped, while the
        // third gives 3 and turns into LEVELENJOY.
        if (state == GameManager.GameState.LEVELCOMPLETE && SingeltonBase<GameManager>.Instance.RateUsCount % 3 == 0 && !UserPrefs.isRatesUS)
        {
            // SetGameState runs a second time, so after GAMEPLAY to LEVELCOMPLETE to LEVELENJOY
            // the previous state ends up as LEVELCOMPLETE, not GAMEPLAY.
            SetGameState(GameManager.GameState.LEVELENJOY);
            // The local state is also replaced so that SwitchMenu and the major-screen check below
            // use LEVELENJOY.
            state = GameManager.GameState.LEVELENJOY;
        }


        // Entering the main or level selection menu asks SoundManager to play again when sound is
        // enabled; the two-argument path has already played once through ChangeState(SoundState).
        if (currentGameState == GameState.MAINMENU || currentGameState == GameState.LEVELSELECTIONMENU)
        {

            if (UserPrefs.isSoundEnabled)
            {

                SingeltonBase<SoundManager>.Instance.PlaySound();

            }
        }

        SingeltonBase<MenuManager>.Instance.SwitchMenu(state);



        // When moving from one non-major screen to another, e.g. PAUSED to SETTINGS, previous is
        // reset to its value before this call so the screen underneath is not lost.
        if (!SingeltonBase<MenuManager>.Instance.isMajorScreen(cGameState) && !SingeltonBase<MenuManager>.Instance.isMajorScreen(state))
        {
            previousGameState = pGameState;
        }
    }



    #region AD STATE

    /// <summary>
    /// Sound is applied before state, in the same order as the two-argument ChangeState. This goes
    /// through ChangeState(GameState) directly, so RateUsCount is not incremented and no design
    /// event is sent, but the rate-us check still applies to a saved LEVELCOMPLETE.
    /// </summary>
    public void SwitchBackToBeforeCPState()
    {
        ChangeState(beforeCPStateSound);
        ChangeState(beforeCPState);

    }

    #endregion

    private void DisplayInterstitialWhenAvailable(string orientation)
    {
        if (!hasShowedInterstitial)
        {
            // int.Parse throws on text that is not a whole number; the flag is set only when the
            // code 0 goes with width smaller than height, or the code 1 with width greater than
            // height.
            int changeOrientation = int.Parse(orientation);
            if (Screen.width < Screen.height && changeOrientation == 0)
            {
                hasShowedInterstitial = true;
            }
            if (Screen.width > Screen.height && changeOrientation == 1)
            {
                hasShowedInterstitial = true;
            }
        }
    }

    void DidCloseInterstitial()
    {
        // Invoke looks the method up by name, so renaming SetHasShowedInterstitial breaks this
        // call without a compile error; the flag clears after a 3 second delay.
        Invoke("SetHasShowedInterstitial", 3);
    }

    void SetHasShowedInterstitial()
    {
        hasShowedInterstitial = false;
    }

    void OnEnable()
    {
        // Resets the flag each time the component is enabled, including after a pending Invoke was
        // lost while disabled.
        hasShowedInterstitial = false;
    }


    private bool hasShowedInterstitial;


    #region MENU-

    public void ChangeState(SoundState soundState, GameState gameState)
    {
        // Set only when the result is diverted to CPCategory; it suppresses the analytics event
        // and the normal state change below.
        bool isCPFlowStarted = false;
        if (gameState == GameState.LEVELCOMPLETE)
        {
            // Counted here, before any diversion, so a completion that is sent to CPCategory still
            // counts toward the rate-us cycle.
            RateUsCount++;
        }

        if (gameState == GameState.LEVELCOMPLETE || gameState == GameState.LEVELFAIL)
        {

            // Skips the diversion check when already on the CPCategory screen, so the result
            // requested from there proceeds normally.
            if (currentGameState != GameState.CPCategory)
            {

                CPFallBack = false;
                if (!SingeltonBase<AdsManager>.Instance.isIntLoaded())
                {
                    CPFallBack = true;
                }
                // Mission numbers 3, 6 and 9 (and 0) divert, as does any mission when no
                // interstitial is loaded; e.g. mission 7 with an ad loaded goes straight through.
                if (UserPrefs.currentMissionNo % 3 == 0 || CPFallBack)
                {

                    if (!CPShown)
                    {
                        beforeCPState = gameState;
                        beforeCPStateSound = soundState;
                        gameState = GameState.CPCategory;
                        soundState = SoundState.NONE;

                        // The state is switched by hand rather than through
                        // ChangeState(GameState), so MenuManager.SwitchMenu is not called from
                        // here for CPCategory.
                        previousGameState = currentGameState;
                        currentGameState = gameState;
                        CPShown = true;
                        isCPFlowStarted = true;
                        SingeltonBase<AdsManager>.Instance.DisplayAd();
                    }

                }

            }
         }



        // Design event first, then sound, then screen; the order matters because
        // ChangeState(GameState) reads the sound state indirectly through SoundManager.
        if (!isCPFlowStarted)
        {

            SendGAEvent(gameState);


            ChangeState(soundState);
            ChangeState(gameState);

        }


    }

    /// <summary>
    /// Maps 1 to 12 onto the Constants amounts; any other number, including 0 and negatives,
    /// returns 0.
    /// </summary>
    public int GetPackageAmount(int packageNo)
    {

        int Amount = 0;

        if (packageNo == 1)
        {

            Amount = Constants.PACKAGE_1_AMOUNT;

        }
        else if (packageNo == 2)
        {


            Amount = Constants.PACKAGE_2_AMOUNT;

        }
        else if (packageNo == 3)
        {


            Amount = Constants.PACKAGE_3_AMOUNT;
        }
        else if (packageNo == 4)
        {


            Amount = Constants.PACKAGE_4_AMOUNT;


        }
        else if (packageNo == 5)
        {


            Amount = Constants.PACKAGE_5_AMOUNT;

        }
        else if (packageNo == 6)
        {

            Amount = Constants.PACKAGE_6_AMOUNT;

        }
        else if (packageNo == 7)
        {

            Amount = Constants.PACKAGE_7_AMOUNT;

        }
        else if (packageNo == 8)
        {

            Amount = Constants.PACKAGE_8_AMOUNT;

        }
        else if (packageNo == 9)
        {

            Amount = Constants.PACKAGE_9_AMOUNT;

        }
        else if (packageNo == 10)
        {

            Amount = Constants.PACKAGE_10_AMOUNT;

        }
        else if (packageNo == 11)
        {

            Amount = Constants.PACKAGE_11_AMOUNT;


        }
        else if (packageNo == 12)
        {

            Amount = Constants.PACKAGE_12_AMOUNT;
        }


        return Amount;

    }


    public void AddCoins(int coins)
    {
        // Passes the amount to setPlayerCash and then saves, so every call writes player data to
        // storage.
        SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash(coins);
        SingeltonBase<PlayerDataController>.Instance.Save();
    }
    public void AddGold(int gold)
    {
        SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(gold);
        SingeltonBase<PlayerDataController>.Instance.Save();
    }
    public void SubtractCoins(int coins)
    {
        // Works on UserPrefs.totalCash rather than PlayerDataController, and no balance check is
        // made here, so callers must confirm the player can afford the cost first.
        UserPrefs.totalCash -= coins;


        UserPrefs.Save();
    }

    // Call when user press purchase packages from menu
    public void PurchasePackage(string packageName)
    {
        SingeltonBase<StoreManager>.Instance.PurchasePackage(packageName);
    }

    public void PurchasePackage(int packageNo)
    {
        // GetPackage returns an empty string for numbers outside 1 to 12, and that empty id is
        // passed on to the store as is.
        SingeltonBase<StoreManager>.Instance.PurchasePackage(GetPackage(packageNo));
    }


    public void Restore()
    {
        SingeltonBase<StoreManager>.Instance.RestoreCompletedTransactions();
    }
    #endregion

    void destroySpinner()
    {

        Object.Destroy(spinner);
    }
    // Call when buy is completed. Success or failure is parsed here
    GameObject spinner= null;
    public void PurchaseProductResult(string package, bool result, bool isFakePurchase, string InApp_purchaseData, string InApp_signature, GameObject spinnerGO){
        // Only the latest spinner is kept; if a second result arrives within 1.2 seconds, both
        // delayed calls destroy the newer spinner and the older one stays.
        spinner = spinnerGO;
		Invoke("destroySpinner", 1.2f);
        
		int coins = 0;
		string response = string.Empty;
		// If user purchased properly, call success popup, set sound.

		if (result) {
			// A fake purchase still has result true, so the popup below receives true together
			// with the verification failure text.
			if(!isFakePurchase){
				SetSoundState(SoundState.IAPSUCCESSSOUND);
            
				SingeltonBase<SoundManager>.Instance.PlaySound();
				// Any verified purchase sets both flags, whichever package was bought.
				UserPrefs.isCoinsPurchsed = true;
				UserPrefs.isIgnoreAds = true;
				// The first six ids credit gold and the last six credit coins; an id that matches
				// none leaves coins at 0, but the message and business event are still produced.
				if (package == "com.brilaro.shark.sniping.100gold") {
					coins = 100;
					AddGold (100);
				} else if (package == "com.brilaro.shark.sniping.250gold") {
					coins = 250;
					AddGold (250);
				} else if (package == "com.brilaro.shark.sniping.650gold") {
					coins = 650;
					AddGold (650);
				} else if (package == "com.brilaro.shark.sniping.3000gold") {
					coins = 3000;
					AddGold (3000);
				} else if (package == "com.brilaro.shark.sniping.9000gold") {
					coins = 9000;
					AddGold (9000);
				} else if (package == "com.brilaro.shark.sniping.20000gold") {
					coins = 20000;
					AddGold (20000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.100000coins") {
					coins = 100000;
					AddCoins (100000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.250000coins") {
					coins = 250000;
					AddCoins (250000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.650000coins") {
					coins = 650000;
					AddCoins (650000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.2700000coins") {
					coins = 2700000;
					AddCoins (2700000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.8100000coins") {
					coins = 8100000;
					AddCoins (8100000);
				} else if (package == "com.brilaro.shoot.hunt.alligator.18000000coins") {
					coins = 18000000;
					AddCoins (18000000);
				}

				Debug.Log("menu purchase product result " + result);
				// The same wording is used for coin packages too, since coins holds the credited
				// amount of either kind.
				response = "Successfully added " + coins + " gold.";
				 SingeltonBase<GAManager>.Instance.LogBusinessEvent(coins, "GoldPack", package, InApp_purchaseData, InApp_signature);
			 }else{
				response = "Unable to verifiy purchase.";
			}
		} else {
			response = "Unable to buy gold.";
		}

		// Trigger popup
		SingeltonBase<MenuManager>.Instance.PurchaseProductResult(result , response);
	}


      
	
	/// <summary>
	/// Covers packages 1 to 18 by Constants name; an unknown or null name falls through every test
	/// and returns 0.
	/// </summary>
	public int GetPackagePrice(string package){
		
		int price = 0;

		if (package == Constants.PACKAGE_1) {
			price = Constants.PACKAGE_1_PRICE;
		} else if (package == Constants.PACKAGE_2) {
			price = Constants.PACKAGE_2_PRICE;
		} else if (package == Constants.PACKAGE_3) {
			price = Constants.PACKAGE_3_PRICE;
		} else if (package == Constants.PACKAGE_4) {
			price = Constants.PACKAGE_4_PRICE;
		} else if (package == Constants.PACKAGE_5) {
			price = Constants.PACKAGE_5_PRICE;
		} else if (package == Constants.PACKAGE_6) {
			price = Constants.PACKAGE_6_PRICE;
		} else if (package == Constants.PACKAGE_7) {
			price = Constants.PACKAGE_7_PRICE;
		} else if (package == Constants.PACKAGE_8) {
			price = Constants.PACKAGE_8_PRICE;
		} else if (package == Constants.PACKAGE_9) {
			price = Constants.PACKAGE_9_PRICE;
		} else if (package == Constants.PACKAGE_10) {
			price = Constants.PACKAGE_10_PRICE;
		} else if (package == Constants.PACKAGE_11) {
			price = Constants.PACKAGE_11_PRICE;
		} else if (package == Constants.PACKAGE_12) {
			price = Constants.PACKAGE_12_PRICE;
		} else if (package == Constants.PACKAGE_13) {
			price = Constants.PACKAGE_13_PRICE;
		}else if (package == Constants.PACKAGE_14) {
			price = Constants.PACKAGE_14_PRICE;
		}else if (package == Constants.PACKAGE_15) {
			price = Constants.PACKAGE_15_PRICE;
		}else if (package == Constants.PACKAGE_16) {
			price = Constants.PACKAGE_16_PRICE;
		}else if (package == Constants.PACKAGE_17) {
			price = Constants.PACKAGE_17_PRICE;
		}else if (package == Constants.PACKAGE_18) {
			price = Constants.PACKAGE_18_PRICE;
		}
		return price;
	}

    /// <summary>
    /// The numeric lookup covers only 1 to 12, so packages 13 to 18 are reachable only through the
    /// string overload; other numbers return 0.
    /// </summary>
    public int GetPackagePrice(int packageNo)
    {

        int price = 0;

        if (packageNo == 1)
        {


            price = Constants.PACKAGE_1_PRICE;

        }
        else if (packageNo == 2)
        {

            price = Constants.PACKAGE_2_PRICE;

        }
        else if (packageNo == 3)
        {

            price = Constants.PACKAGE_3_PRICE;


        }
        else if (packageNo == 4)
        {

            price = Constants.PACKAGE_4_PRICE;


        }
        else if (packageNo == 5)
        {

            price = Constants.PACKAGE_5_PRICE;


        }
        else if (packageNo == 6)
        {

            price = Constants.PACKAGE_6_PRICE;


        }
        else if (packageNo == 7)
        {

            price = Constants.PACKAGE_7_PRICE;


        }
        else if (packageNo == 8)
        {

            price = Constants.PACKAGE_8_PRICE;


        }
        else if (packageNo == 9)
        {
            price = Constants.PACKAGE_9_PRICE;
        }
        else if (packageNo == 10)
        {

            price = Constants.PACKAGE_10_PRICE;

        }
        else if (packageNo == 11)
        {

            price = Constants.PACKAGE_11_PRICE;
        }
        else if (packageNo == 12)
        {

            price = Constants.PACKAGE_12_PRICE;
        }

        return price;

    }

    
    /// <summary>
    /// Numbers 1 to 6 give the gold ids and 7 to 12 the coin ids, the same strings
    /// PurchaseProductResult matches to credit amounts; anything else gives an empty string.
    /// </summary>
    string GetPackage(int PackageID)
    {


        string package = string.Empty;

        if (PackageID == 1)
        {
            package = "com.brilaro.shark.sniping.100gold";

        }
        else if (PackageID == 2)
        {

            package = "com.brilaro.shark.sniping.250gold";

        }
        else if (PackageID == 3)
        {


            package = "com.brilaro.shark.sniping.650gold";


        }
        else if (PackageID == 4)
        {


            package = "com.brilaro.shark.sniping.3000gold";


        }
        else if (PackageID == 5)
        {


            package = "com.brilaro.shark.sniping.9000gold";

        }
        else if (PackageID == 6)
        {

            package = "com.brilaro.shark.sniping.20000gold";

        }
        else if (PackageID == 7)
        {

            package = "com.brilaro.shoot.hunt.alligator.100000coins";

        }
        else if (PackageID == 8)
        {

            package = "com.brilaro.shoot.hunt.alligator.250000coins";

        }
        else if (PackageID == 9)
        {

            package = "com.brilaro.shoot.hunt.alligator.650000coins";


        }
        else if (PackageID == 10)
        {

            package = "com.brilaro.shoot.hunt.alligator.2700000coins";


        }
        else if (PackageID == 11)
        {

            package = "com.brilaro.shoot.hunt.alligator.8100000coins";


        }
        else if (PackageID == 12)
        {

            package = "com.brilaro.shoot.hunt.alligator.18000000coins";
        }

        return package;


    }




    private void LogGAEvent(string package, bool result, string purchaseData, string signature)
    {
        try
        {
            if (result)
            {
                SingeltonBase<GAManager>.Instance.LogBusinessEvent(GetPackagePrice(package), Constants.INAPP_CURRENCY, package, purchaseData, signature);
            }
            else
            {
              
            }

        }
        catch (System.Exception)
        {
      
        }
    }

    private void SendGAEvent(GameState state)
    {


        // Only the states listed get an event, and mission-related ones append
        // UserPrefs.currentMissionNo; e.g. LEVELFAIL on mission 4 logs "MissionFail:Mission4".
        // Since this is called only when no CPCategory diversion starts, the diverted result is
        // not logged.
        switch (state)
        {


            case GameState.MAINMENU:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("GameLaunch:MainMenu");
                break;
            case GameState.LEVELSELECTIONMENU:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("LevelSelection");
                break;
            case GameState.WEAPONSCREEN:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("Weapons");
                break;
            case GameState.INVENTORYSCREEN:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("Inventory");
                break;
            case GameState.GAMEPLAY:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionStart:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.SETTINGS:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Settings");
                break;
            case GameState.OUTOFCASH:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("OutOfCash");
                break;
            case GameState.LEVELCOMPLETE:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionSuccess:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.LEVELFAIL:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionFail:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.REVIVE:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionRevive:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.LEVELENJOY:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionLevelEnjoy:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.RATEUS:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionRateUs:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.PAUSED:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MissionPause:Mission" + UserPrefs.currentMissionNo);
                break;
            case GameState.GAMECOMPLETE:
                // Unlike the other mission events, there is no separator before the mission number
                // here, so mission 12 logs "GameComplete12".
                SingeltonBase<GAManager>.Instance.LogDesignEvent("GameComplete" + UserPrefs.currentMissionNo);
                break;
            case GameState.DAILYBONUS:
                SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:DailyBonus");
                break;

        }



    }

}
