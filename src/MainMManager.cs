/*
 * Runs the main-menu scene. It swaps full screens from ScreenList, overlays popups from
 * SubMenusList, and keeps the rank, gold and cash labels in step with PlayerDataController.
 * Forward navigation goes through switchToMissionScreen, which pushes each screen id onto
 * mainScreensBackStack. BackHandling either closes the latest popup, when isSubmenuVisible is set,
 * or pops that stack and redisplays the screen through switchBackScreen. SCREEN_NAMES and
 * SUB_SCREEN_NAMES values, read through GetHashCode, serve as the indices into both lists. The
 * reward handlers here change player data, save it, then call RefreshPlayerData, which animates
 * the labels and shows a floating +/- amount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MainMManager : IMenuManager
{
    /// <summary>
    /// Shared static; this class only gives it its starting value.
    /// </summary>
    public static InventoryManager.BOOST_TYPES boostSelectedType = InventoryManager.BOOST_TYPES.INFINITE_BULLETS;
    public UILabel rewardedGoldLabel;
    public UILabel unsuccessfulPurchaseText;
    public GameObject changeCash;
    public UILabel playerRank, playerGold, playerCash;
    public GameObject MainMenuBg;
    public GameObject DimeBg;
    public GameObject currentSubMenu;
    /// <summary>
    /// Back presses that landed on the main menu since the last forward switch.
    /// switchToMissionScreen resets it to 0, and BackHandling quits the application once it reaches
    /// 2.
    /// </summary>
    private int countBack = 0;
    /// <summary>
    /// Both switch methods deactivate this before activating the new screen, so it must already
    /// reference a screen before the first switch.
    /// </summary>
    public GameObject currentActiveScreen;
    /// <summary>
    /// Indexed by a SCREEN_NAMES value in both switch methods.
    /// </summary>
    public GameObject[] ScreenList;
    /// <summary>
    /// Indexed by a SUB_SCREEN_NAMES value. Popups overlay the current screen and never replace
    /// currentActiveScreen.
    /// </summary>
    public GameObject[] SubMenusList;
    /// <summary>
    /// One flag shared by all popups. ShowSubScreen sets it, and any hide clears it at once.
    /// </summary>
    public bool isSubmenuVisible;
    public GameObject floatingCahObject;
    public UILabel floatingCashLabel;
    public GameObject floatingGoldObject;
    public UILabel floatingGoldhLabel;
    public ToggleTabsController tabController;
    /// <summary>
    /// Chooses the gold tab over the cash tab in showCahOrGoldScreen. This class only reads it.
    /// </summary>
    public static bool isOutOfGoldScenero = false;

    ///<summary>
    /// Different Sub screens for the main menu.
    /// Need to be in the order of UI List in which the sub menu apper
    ///</summary>
    public enum SCREEN_NAMES
    {
        MAIN_MENU,      // Main Menu Screen
        MISSIONS,       // Missions Screen
        INVENTORY,      // Inventory Screen
        INVENTORY_BOOST,// Inventory Items Menu Screen
        WEAPON_SCREEN,      // Weapon Screen
    }

    /// <summary>
    /// Written by switchToMissionScreen and BackHandling. lastMainScreenId is read back only by
    /// Start's first stack push.
    /// </summary>
    public int lastMainScreenId, currentMainScreenId;
    /// <summary>
    /// Screen ids in the order they were opened, newest last. After a normal Start it holds [0, 0]:
    /// one push from the MAIN_MENU switch and one from Start itself.
    /// </summary>
    public List<int> mainScreensBackStack = new List<int>();
    ///<summary>
    ///Sub Screens which can overlap existing screens
    ///should be inserted in Sequence 
    ///</summary>
    public enum SUB_SCREEN_NAMES
    {
        CONFIRM_BOOST,       // Boost Screen
        CONFIRM_BUY_ITEM,    // Buy Item Screen
        WEL_COME_BACK,       // Popup Screen
        RANK_UP,             // Rank Up Screen
        CONFIRM_BUY_WEAPON,   // Weapon Screen
        OUT_OF_CASH,          // Popup when we don't have enough Cash
        SETTINGS,            // Settings Sub Menu
        PURCHASE_SUCCESSFUL, //Popup when we purchase CASH with Real Money successfully
        CONFIRM_BUY_SHEILD,  //Popup to confirm buying the shield
        VIDEO_REWARD,        //Reward Popup showing when Reward ads are available
        NO_VIDEO_REWARD,     //No reward Popup showing when Reward ads are not available
        CHANGE_EQUIPED_GUNS, //Popup to change guns when all the three guns are equiped.
        DAILY_BONUS,          //Daily bonus popup shown on main menu.
        GAME_COMEPLETE,      //Game complete popup when user complete all the levels.
        UNSUCCESSFUL_PURCHASE //failed transaction/revert
    }

    /// <summary>
    /// Passed to tabController.SwitchTab to pick which tab the INVENTORY_BOOST screen shows.
    /// </summary>
    public enum INVENTORY_TABS
    {
        GOLD_GOLD,
        CASH_TAB,
        ITEMS_TAB,
        BOOST_TAB,
    }

    public GameObject[] difficultyLevels;
    public UILabel[] MissionLabels;
    public WeaponShopManager weaponShop;
    public UISlider slider;
    public MissionsController missionConroller;
    public GameObject plusGold;
    private void Start()
    {
        // The selected mission starts at the last completed level. LoadLevel later accepts only
        // numbers up to this value.
        UserPrefs.currentMissionNo = SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel;

        // Normal entry shows the main menu and resets both ids to it. Together with the push
        // below, this leaves the back stack as [0, 0].
        if (!SwitchScene.loadMissionScreen)
        {
            switchToMissionScreen(SCREEN_NAMES.MAIN_MENU.GetHashCode());
            lastMainScreenId = SCREEN_NAMES.MAIN_MENU.GetHashCode();
            currentMainScreenId = SCREEN_NAMES.MAIN_MENU.GetHashCode();
        }
        // On the mission-screen path this push comes before the switch below, so the stack ends as
        // [lastMainScreenId, 1], and Back returns to that first entry.
        mainScreensBackStack.Add(lastMainScreenId);
        if (SwitchScene.loadMissionScreen)
        {
            // currentMainScreenId is forced to MAIN_MENU first, so the switch records MAIN_MENU as
            // lastMainScreenId. The flag is then cleared, so the next entry starts on the main
            // menu unless something sets it again.
            currentMainScreenId = SCREEN_NAMES.MAIN_MENU.GetHashCode();
            switchToMissionScreen(SCREEN_NAMES.MISSIONS.GetHashCode());         
            SwitchScene.loadMissionScreen = false;
        }
    
        SingeltonBase<MenuManager>.Instance.register(MenuManagerEnums.MenuManager.MainMenuManager, this.gameObject);
        
        // The labels are filled directly, without animation. RefreshPlayerData later parses these
        // texts as its starting values, so they must stay plain integers.
        playerRank.text = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank().ToString();
        playerGold.text = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold().ToString();
        playerCash.text = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash().ToString();
        // A rank gained in the last mission: the popup shows its rewards, given when it closes.
        if (SingeltonBase<PlayerRankController>.Instance.isRankUp)
        {
            ShowSubScreen(SUB_SCREEN_NAMES.RANK_UP.GetHashCode());
        }

        
        // WelcomeBack clears isGameStart, so this check won't repeat until the flag is set again.
        if (UserPrefs.isGameStart)
        {
            WelcomeBack();
        }

    }

    /// <summary>
    /// Maps rank to a slider position as rank / 10, with a floor of 0.1. Rank 4 gives 0.4; rank 0
    /// gives 0.1.
    /// </summary>
    private void rankSliderValue()
    {
        slider.sliderValue = (float)SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() / 10;
        if (slider.sliderValue < 0.1f)
        {
            slider.sliderValue = 0.1f;
        }
    }

    /// <summary>
    /// Unity calls this on each activation and, the first time, before Start. A GAME_COMEPLETE
    /// popup opened here can therefore be replaced as currentSubMenu by Start's RANK_UP popup.
    /// </summary>
    void OnEnable()
    {
        try
        {
            // An empty or missing mission table skips the completion check entirely.
            if (MissionManager.mission != null && MissionManager.mission.Length > 0)
            {
                // Levels 1 to 16 count as in progress; a higher one shows the game-complete popup
                // (past the last mission, the last mission's entry is read), and 0 neither.
                if (SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel > 0 && SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel < 17)
                {
                    MissionControler.MISSION_DIFFICULTY diff = MissionManager.mission[SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel - 1].mission_difficulty;
                }
                else if (SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel > 0)
                {
                    ShowSubScreen(SUB_SCREEN_NAMES.GAME_COMEPLETE.GetHashCode());
                    MissionControler.MISSION_DIFFICULTY diff = MissionManager.mission[Mathf.Min(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel, MissionManager.mission.Length) - 1].mission_difficulty;
               
                }
            }
        }
        catch (UnityException)
        {
        }

        //Popup for first time
        DailyBonusMenuManager dailyRewardMenuData = SubMenusList[SUB_SCREEN_NAMES.DAILY_BONUS.GetHashCode()].GetComponent<DailyBonusMenuManager>();
        // The daily bonus is activated directly rather than through ShowSubScreen.
        // isSubmenuVisible and currentSubMenu stay unchanged, so Back won't close it.
        if (dailyRewardMenuData.isRewardAvailable())
        {
            SubMenusList[SUB_SCREEN_NAMES.DAILY_BONUS.GetHashCode()].SetActive(true);
        }
        // Every label gets the same text, built from lastCompletedLevel: with level 5, each reads
        // Mission 5.
        for(int i = 0; i<MissionLabels.Length;i++)
        {
            MissionLabels[i].text = "Mission " + SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel.ToString();
        }
        
    }



    /// <summary>
    /// Shows the welcome-back popup when at least 1440 minutes (24 hours) have passed since the
    /// stored play time. A gap of 30 hours is 1800 minutes and shows it; 23 hours does not.
    /// </summary>
    public void WelcomeBack()
    {
        System.DateTime cDate = System.DateTime.Now;//getting current date time
        // The stored value is decoded with DateTime.FromBinary, so it must have been produced by
        // DateTime.ToBinary.
        Int64 prevDay = Convert.ToInt64(UserPrefs.lastPlayDateTime);//previous play time stored in binary format
        System.DateTime pDate = System.DateTime.FromBinary(prevDay);

        // A stored value of zero counts as no previous play, so a first launch never shows the
        // popup.
        if (cDate.Subtract(pDate).TotalMinutes >= 1440 && prevDay != 0)
        {
            ShowSubScreen(SUB_SCREEN_NAMES.WEL_COME_BACK.GetHashCode());
        }
        UserPrefs.isGameStart = false;
    }

    //This method used to update textmesh with cash & gold value.
    public void RefreshPlayerData()
    {
        // Rank is set at once, while gold and cash animate from the number currently displayed.
        // The displayed text is the baseline, so the delta is exactly what the player sees change:
        // a label of 100 with stored gold of 150 gives +50. int.Parse throws if a label isn't a
        // plain integer.
        playerRank.text = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank().ToString();
        
        int previousPlayerGold = int.Parse(playerGold.text);
        long deltaGold = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() - previousPlayerGold;
        StartCoroutine(CountTo(playerGold, SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold(), previousPlayerGold));

        int previousPlayerCash = int.Parse(playerCash.text);
        long deltaCash = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash() - previousPlayerCash;
        StartCoroutine(CountTo(playerCash, SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash(), previousPlayerCash));

        // A change of zero shows no floating label. A drop of 30 is negated and shown as -30.
        if (deltaCash > 0)
        {
            showFloatingCash("+" + deltaCash);
        }
        else if (deltaCash < 0)
        {
            showFloatingCash("-" + (-deltaCash));
        }
        if (deltaGold > 0)
        {
            showFloatingGold("+" + deltaGold);
        }
        else if (deltaGold < 0)
        {
            showFloatingGold("-" + (-deltaGold));
        }
    }

    /// <summary>
    /// Counts cash toward the stored value, but the floating text shows the caller's Value rather
    /// than a computed difference. The cash label only moves if stored cash already differs from
    /// what is displayed.
    /// </summary>
    public void PlayerBulletsCase(int Value)
    {
        int previousPlayerCash = int.Parse(playerCash.text);
        StartCoroutine(CountTo(playerCash, SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash(), previousPlayerCash));
        showFloatingCash("-" + Value);
    }

    /// <summary>
    /// Counts a label from startingValue to target after a 1.4 s pause, over about 0.7 s, one step
    /// per frame. From 100 to 150, the label shows 125 when the timer reaches 0.35 s.
    /// </summary>
    IEnumerator CountTo(UILabel label, long target, int startingValue)
    {
        // wait 1.4 seconds to start counting
        yield return new WaitForSeconds(1.40f);

        float duration = 0.7f;
        int start = startingValue;
        float timer = 0;
        while (timer < duration)
        {
            float progress = timer / duration;
            // Mathf.Lerp works in float, and the result is truncated to int.
            startingValue = (int)Mathf.Lerp(start, target, progress);

            label.text = startingValue.ToString();
            yield return null;
            timer += Time.deltaTime;
        }
        // Progress stays below 1 inside the loop, so the exact target is written here.
        label.text = target.ToString();
    }

    /// <summary>
    /// Only activates the object and sets its text. Nothing in this class deactivates
    /// floatingCahObject again.
    /// </summary>
    public void showFloatingCash(string cashLabel)
    {
        floatingCahObject.SetActive(true);
        floatingCashLabel.text = cashLabel;
    }

    public void showFloatingGold(string cashLabel)
    {
        floatingGoldObject.SetActive(true);
        floatingGoldhLabel.text = cashLabel;
    }
    public void loadtest()
    {
        LoadLevel(10);
    }
    /// <summary>
    /// Each difficulty button loads lastCompletedLevel, which always passes LoadLevel's check
    /// because it equals the limit.
    /// </summary>
    public void loadEasyLevel()
    {
        LoadLevel(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel);
    }

    public void loadMediumLevel()
    {
        LoadLevel(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel);
    }

    public void loadHardLevel()
    {
        LoadLevel(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel);
    }

    public void loadBossLevel()
    {
        LoadLevel(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel);
    }

    public void loadBonusLevel()
    {
        LoadLevel(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel);
    }


    public void nextScreen()
    {
        switchToMissionScreen(SCREEN_NAMES.MISSIONS.GetHashCode());
    }

    /// <summary>
    /// currentMissionNo is set before the check. A rejected level above lastCompletedLevel still
    /// changes it, but nothing is saved and no screen changes.
    /// </summary>
    public void LoadLevel(int levelNo)
    {
        UserPrefs.currentMissionNo = levelNo;
        if (UserPrefs.currentMissionNo <= SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel)
        {
            // The choice is stored per environment and saved before the mission list refreshes.
            // SwitchToInventory then repeats the same limit check and opens INVENTORY.
            UserPrefs.lastMissionSelected[UserPrefs.currentEnvironmentNo] = UserPrefs.currentMissionNo;
            UserPrefs.Save();
            missionConroller.refreshContents();
            SwitchToInventory();
        }
    }

    /// <summary>
    /// Forward navigation to any main screen, whatever the name says. It records the previous and
    /// current ids, swaps the active screen, resets the Back counter, sets the backgrounds and the
    /// plus-gold button, pushes the id onto the back stack, logs analytics and asks AdsManager to
    /// display an ad.
    /// </summary>
    public void switchToMissionScreen(int id)
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        lastMainScreenId = currentMainScreenId;
        currentMainScreenId = id;
        currentActiveScreen.SetActive(false);
        ScreenList[id].SetActive(true);
        currentActiveScreen = ScreenList[id];
        // Any forward move cancels a half-finished quit sequence in BackHandling.
        countBack = 0;
        // MenuManager.isMainMenu follows whether the main menu is the visible screen. The Settings
        // and reward popup methods read it.
        if (id == SCREEN_NAMES.MAIN_MENU.GetHashCode())
        {
            MainMenuBg.SetActive(true);
            DimeBg.SetActive(false);
            SingeltonBase<MenuManager>.Instance.isMainMenu = true;

        }
        else
        {
            MainMenuBg.SetActive(false);
            DimeBg.SetActive(true);
            SingeltonBase<MenuManager>.Instance.isMainMenu = false;
        }
        if (id == SCREEN_NAMES.INVENTORY_BOOST.GetHashCode())
        {
            //Disabling gold button inside boost screen
            plusGold.GetComponent<UISprite>().alpha = 0.5f;
            //Disable Collider after sometime
            Invoke("disablegoldButton", 0.5f);
        }
        else
        {
            plusGold.GetComponent<UISprite>().alpha = 1.0f;
            // Leaving the boost screen restores the button at once and drops a pending disable.
            CancelInvoke("disablegoldButton");
            plusGold.GetComponent<BoxCollider>().enabled = true;
        }
        // The id is pushed even when it equals the top entry. Switching to the same screen twice
        // therefore takes two Back presses to leave it.
        mainScreensBackStack.Add(currentMainScreenId);
        logGAEvent(id);
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks both the delayed disable and the
    /// CancelInvoke calls.
    /// </summary>
    private void disablegoldButton()
    {
        plusGold.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Makes the same display changes as switchToMissionScreen, but leaves the ids, the back stack
    /// and countBack to BackHandling.
    /// </summary>
    private void switchBackScreen(int id)
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        currentActiveScreen.SetActive(false);
        ScreenList[id].SetActive(true);
        currentActiveScreen = ScreenList[id];        
        if (id == SCREEN_NAMES.MAIN_MENU.GetHashCode())
        {
            MainMenuBg.SetActive(true);
            DimeBg.SetActive(false);
            SingeltonBase<MenuManager>.Instance.isMainMenu = true;
        }
        else
        {
            MainMenuBg.SetActive(false);
            DimeBg.SetActive(true);
            SingeltonBase<MenuManager>.Instance.isMainMenu = false;
        }
        if (id == SCREEN_NAMES.INVENTORY_BOOST.GetHashCode())
        {
            //Disabling gold button inside boost screen
            plusGold.GetComponent<UISprite>().alpha = 0.5f;
            //Disable Collider after sometime
            Invoke("disablegoldButton", 0.5f);
        }
        else
        {
            plusGold.GetComponent<UISprite>().alpha = 1.0f;
            CancelInvoke("disablegoldButton");
            plusGold.GetComponent<BoxCollider>().enabled = true;
        }
        logGAEvent(id);
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }

    /// <summary>
    /// Pops one screen. With [0, 0, 1] on MISSIONS, Back makes id 0 current and leaves [0, 0]. Each
    /// Back that lands on MAIN_MENU raises countBack, and the second one quits. From a fresh [0,
    /// 0], that means two presses: one to reach [0], one to quit.
    /// </summary>
    public void BackHandling()
    {
        if (isSubmenuVisible)
        {
            // Function invoke when Back key pressed if Any Submenu is visible
            hideSubScreenByBack();
        }
        else
        {
            // Function invoke when Back key pressed if Any Main Screen is visible
            if (mainScreensBackStack.Count > 2)
            {
                // With three or more entries, the new previous id is the one just below the new
                // top.
                currentMainScreenId = mainScreensBackStack[mainScreensBackStack.Count - 2];
                lastMainScreenId = mainScreensBackStack[mainScreensBackStack.Count - 3];
                mainScreensBackStack.RemoveAt(mainScreensBackStack.Count - 1);
            }
            else if (mainScreensBackStack.Count > 1)
            {
                // With two entries, previous and current both become the bottom entry. With one
                // entry, nothing is popped and the ids stay as they are.
                currentMainScreenId = mainScreensBackStack[mainScreensBackStack.Count - 2];
                lastMainScreenId = mainScreensBackStack[mainScreensBackStack.Count - 2];
                mainScreensBackStack.RemoveAt(mainScreensBackStack.Count - 1);
            }
            // switchBackScreen doesn't reset countBack, so repeated Back presses on the main menu
            // keep counting.
            if (currentMainScreenId == SCREEN_NAMES.MAIN_MENU.GetHashCode())
            {
                countBack++;
            }
            if (countBack >= 2)
            {
                Application.Quit();
            }
            else
            {
                switchBackScreen(currentMainScreenId);
            }
        }
    }

    public void showWeaponScreen()
    {
        switchToMissionScreen(SCREEN_NAMES.WEAPON_SCREEN.GetHashCode());
    }
    /// <summary>
    /// Only the latest popup is remembered in currentSubMenu, and that is the one Back hides.
    /// </summary>
    public void ShowSubScreen(int id)
    {
        currentSubMenu = SubMenusList[id];
        isSubmenuVisible = true;
        SubMenusList[id].SetActive(true);
    }

    /// <summary>
    /// Clears the flag at once but deactivates the panel only after 0.5 s, so its playHideAnimation
    /// handler, which a component on the panel must provide for SendMessage, has time to run.
    /// currentSubMenu keeps its reference.
    /// </summary>
    public void hideSubScreen(int id)
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        isSubmenuVisible = false;
        SubMenusList[id].SendMessage("playHideAnimation");
        StartCoroutine(waitToHideSubScreen(id));
    }

    /// <summary>
    /// Does nothing if no popup was ever shown or the remembered one was destroyed, because the
    /// check uses Unity's null test.
    /// </summary>
    public void hideSubScreenByBack()
    {
        if (currentSubMenu)
        {
            isSubmenuVisible = false;
            currentSubMenu.SendMessage("playHideAnimation");
            StartCoroutine(waitToHideSubScreenByBack(currentSubMenu));
        }
    }

    IEnumerator waitToHideSubScreen(int id)
    {
        yield return new WaitForSeconds(0.5f);
        SubMenusList[id].SetActive(false);
    }

    /// <summary>
    /// The GameObject is passed in rather than read from the field after the wait. A popup opened
    /// during the 0.5 s is therefore not the one hidden.
    /// </summary>
    IEnumerator waitToHideSubScreenByBack(GameObject currentSubMenu)
    {
        yield return new WaitForSeconds(0.5f);
        currentSubMenu.SetActive(false);
    }

    public override void onClickFunction(ButtonNames.ButtonName btnName, GameObject btn)
    {
    }

    private void showSetting()
    {
    }

    /// <summary>
    /// Opens INVENTORY only when currentMissionNo is at most lastCompletedLevel; otherwise the
    /// screen stays as it is.
    /// </summary>
    public void SwitchToInventory()
    {
        if (UserPrefs.currentMissionNo <= SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel)
        {
            switchToMissionScreen(SCREEN_NAMES.INVENTORY.GetHashCode());
        }
    }

    public void SwitchToMainMenuScreen()
    {
        switchToMissionScreen(SCREEN_NAMES.MAIN_MENU.GetHashCode());
    }


    /// ********** Inventory PopUps  *********/

    public void showBoostScreen(GameObject go)
    {
        // go must be non-null here, because GetComponent is called on it.
        PlayerItemBoost itemBoost = go.GetComponent<PlayerItemBoost>();
        if (itemBoost)   //For GlowStick,SpikeTrap boost
        {
        }
        tabController.SwitchTab(MainMManager.INVENTORY_TABS.BOOST_TAB);
        switchToMissionScreen(MainMManager.SCREEN_NAMES.INVENTORY_BOOST.GetHashCode());
       
    }

    public void showItemsScreen(GameObject go)
    {
        tabController.SwitchTab(MainMManager.INVENTORY_TABS.ITEMS_TAB);
        switchToMissionScreen(MainMManager.SCREEN_NAMES.INVENTORY_BOOST.GetHashCode());
    }

    public void showGoldScreen(GameObject go)
    {
        tabController.SwitchTab(MainMManager.INVENTORY_TABS.GOLD_GOLD);
        switchToMissionScreen(MainMManager.SCREEN_NAMES.INVENTORY_BOOST.GetHashCode());
    }

    public void showCashScreen(GameObject go)
    {
        tabController.SwitchTab(MainMManager.INVENTORY_TABS.CASH_TAB);
        switchToMissionScreen(MainMManager.SCREEN_NAMES.INVENTORY_BOOST.GetHashCode());
    }


    ///
    /// ********** PopUp Methods while user tries to buy any item without having enough cash or gold  *********
    ///
    /// 


    public void showCahOrGoldScreen()
    {
        // isOutOfGoldScenero picks the gold or cash tab. The null argument works because neither
        // show method reads it. The OUT_OF_CASH popup is hidden after the store screen opens.
        if (isOutOfGoldScenero)
        {
            showGoldScreen(null);
        }
        else
        {
            showCashScreen(null);
        }
        hideSubScreen(SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode());
    }

    public void hideCahOrGoldScreen()
    {
        hideSubScreen(SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode());
    }

    public void hideUnsuccessfulPurchaseScreen()
    {
        hideSubScreen(SUB_SCREEN_NAMES.UNSUCCESSFUL_PURCHASE.GetHashCode());
    }

    /// ********** PopUp Methods End  *********/

    public void playLevel()
    {
        // Switches the game to LOADING with a click sound. The tutorial is marked finished and
        // saved once the player accepts its mission or plays any mission past 1.
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
        if (TutorialController.instance.currentState == TutorialController.TutorialState.MISSION_ACCEPT || UserPrefs.currentMissionNo > 1)
        {
            TutorialController.instance.currentState = TutorialController.TutorialState.DONE;
            // The saved form is the enum's integer value.
            SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState = TutorialController.TutorialState.DONE.GetHashCode();
            SingeltonBase<PlayerDataController>.Instance.Save();
        }
    }
    
    /// <summary>
    /// isFbFan is set as soon as the page is opened.
    /// </summary>
    public void ShowFacebook()
    {
        //Auto analytics
        SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Facebook");

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        UserPrefs.isFbFan = true;
        Application.OpenURL("https://www.facebook.com/CalneLor-LLC-168909423624771/");
    }

    public void playButtonSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
    }
    
    public void ShowTwitter()
    {
        //Auto analytics
        SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Twitter");
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);

        // The flag is set when the link is opened.
        UserPrefs.isTwitterAnnouncer = true;
        Application.OpenURL("https://twitter.com/CalneLor11");
    }
    
    public void MoreGames()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        //Auto analytics
        SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:MoreGames");
        // A build flag chooses between two store URL schemes for the same search.
        if (UserPrefs.isAmazonBuild)
        {
            Application.OpenURL("amzn://apps/android?s=com.brilaro");
        }
        else
        {
            Application.OpenURL("market://search?q=brilaro");
        }
    }

    void setStats()
    {
        // Needs a MissionStatsController on this same GameObject; otherwise GetComponent returns
        // null and the call throws.
        this.gameObject.GetComponent<MissionStatsController>().setStats();
    }

    public void SlideRight()
    {
    }

    public void SlideLeft()
    {
    }
    
    
    public void getRewardNotification()
    {
        // Hides the missions screen directly, without updating currentActiveScreen or the back
        // stack.
        this.ScreenList[SCREEN_NAMES.MISSIONS.GetHashCode()].SetActive(false);
    }

    public void Settings()
    {
        //Auto Analytics
        SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Settings");

        ShowSubScreen(SUB_SCREEN_NAMES.SETTINGS.GetHashCode());
        // isMainMenu is set to false only around DisplayAd, so AdsManager sees a non-main-menu
        // state while the popup opens; the flag is then restored. The two reward popup methods
        // repeat this pattern.
        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<MenuManager>.Instance.isMainMenu = false;
            SingeltonBase<AdsManager>.Instance.DisplayAd();
            SingeltonBase<MenuManager>.Instance.isMainMenu = true;
        }

    }

    public void HideSettings()
    {
        hideSubScreen(SUB_SCREEN_NAMES.SETTINGS.GetHashCode());
        // Sets isMainMenu to true whatever screen lies under the popup, then calls DisplayAd.
        SingeltonBase<MenuManager>.Instance.isMainMenu = true;
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }

    public void HidePurchaseSucessfullMenu()
    {
        hideSubScreen(SUB_SCREEN_NAMES.PURCHASE_SUCCESSFUL.GetHashCode());
    }

    public void showPurchaseSucessfullMenu()
    {
        ShowSubScreen(SUB_SCREEN_NAMES.PURCHASE_SUCCESSFUL.GetHashCode());
    }
    

    /***** This is generic method and any submenu can use this funcationality .Just attach Script SubMenuInfo *****/
    public void hideSubmenu(GameObject go)
    {
        // Without a SubMenuInfo nothing is hidden, but the main-menu ad call below still runs.
        SubMenuInfo submenu = go.GetComponent<SubMenuInfo>();
        if (submenu)
        {
            hideSubScreen(submenu.screenName.GetHashCode());
        }
        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<AdsManager>.Instance.DisplayAd();
        }
    }

    private void updatePanelAlpha(float alpha)
    {
        // Needs a UIPanel on changeCash.
        changeCash.GetComponent<UIPanel>().alpha = alpha;
    }

    /// 
    /// <summary>
    /// Popups while Click on free Gold
    /// </summary>
    /// 

    public void ShowVideoRewardMenu()
    {
        // Shows Constants.rewardedGoldAmount, the same value HideVideoRewardMenu passes to
        // setPlayerGold.
        rewardedGoldLabel.text = Constants.rewardedGoldAmount.ToString();
        ShowSubScreen(SUB_SCREEN_NAMES.VIDEO_REWARD.GetHashCode());

        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<MenuManager>.Instance.isMainMenu = false;
            SingeltonBase<AdsManager>.Instance.DisplayAd();
            SingeltonBase<MenuManager>.Instance.isMainMenu = true;
        }

    }
    public void UpgradeGunForFree()
    {
        weaponShop.ConfirmBuyOrUpGrade();

    }


    public void HideVideoRewardMenu()
    {
        hideSubScreen(SUB_SCREEN_NAMES.VIDEO_REWARD.GetHashCode());
        // Closing this popup hands the reward amount to setPlayerGold and saves. RefreshPlayerData
        // then counts the gold label toward the new value and shows the floating difference.
        SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(Constants.rewardedGoldAmount);
        SingeltonBase<PlayerDataController>.Instance.Save();
        RefreshPlayerData();

        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<AdsManager>.Instance.DisplayAd();
        }

    }

    public void ShowNoVideoRewardMenu()
    {
        ShowSubScreen(SUB_SCREEN_NAMES.NO_VIDEO_REWARD.GetHashCode());
        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<MenuManager>.Instance.isMainMenu = false;
            SingeltonBase<AdsManager>.Instance.DisplayAd();
            SingeltonBase<MenuManager>.Instance.isMainMenu = true;
        }
    }

    public void HideNoVideoRewardMenu()
    {
        hideSubScreen(SUB_SCREEN_NAMES.NO_VIDEO_REWARD.GetHashCode());
        if (SingeltonBase<MenuManager>.Instance.isMainMenu)
        {
            SingeltonBase<AdsManager>.Instance.DisplayAd();
        }
    }

    public void freeGold()
    {
        // The flag is set before the video starts, so the coming ad is treated as rewarded.
        UserPrefs.isRewardedAd = true;
        SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
    }

    public void openPrivacyPolicy()
    {
        Application.OpenURL("http://www.brilaro.com/privacy");
    }
    #region Promotion

    /*
	 * Give rank up reward to players
	 * 
	 */
    public void giveRankUpRewardsToPlayer()
    {
        // isRankUp is cleared first, so a second call gives nothing. Rewards come from rankData at
        // index rank - 1, so rank 3 reads entry 2; the rank must be at least 1 and within
        // rankData.
        if (SingeltonBase<PlayerRankController>.Instance.isRankUp)
        {
            SingeltonBase<PlayerRankController>.Instance.isRankUp = false;

            SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash(SingeltonBase<PlayerRankController>.Instance.rankData[SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() - 1].Cash);
            SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(SingeltonBase<PlayerRankController>.Instance.rankData[SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() - 1].Gold);

            // Bullets go only to the first gun in GunsList.
            SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[0].totalBullets += SingeltonBase<PlayerRankController>.Instance.rankData[SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() - 1].bullets;
            SingeltonBase<PlayerDataController>.Instance.Save();
            RefreshPlayerData();
        }
    }
    #endregion

    public void logGAEvent(int id)
    {

        // MAIN_MENU has no case, so switching to it logs nothing.
        SCREEN_NAMES screenAsEnum = (SCREEN_NAMES)id;
        switch (screenAsEnum)
        {
            case SCREEN_NAMES.INVENTORY_BOOST: SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Store"); break;
            case SCREEN_NAMES.MISSIONS: SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Mission"); break;
            case SCREEN_NAMES.WEAPON_SCREEN: SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Weapons"); break;
            case SCREEN_NAMES.INVENTORY: SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Inventory"); break;

        }

    }

}
