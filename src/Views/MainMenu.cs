// View of Menus/MainMenu, the main menu that MenuManager.SwitchMenu loads for MAINMENU: MainMManager
// with its balance labels, its five screens (ScreenList, in SCREEN_NAMES order) and its fifteen
// popups (SubMenusList, in SUB_SCREEN_NAMES order). The weapon, inventory, store and settings parts
// are filled in by the files beside this one.
using UnityEngine;
using Screens = MainMManager.SCREEN_NAMES;
using Popups = MainMManager.SUB_SCREEN_NAMES;

public static partial class Views {

	/// <summary>
	/// Builds the menu in dependency order: the top bar, the five screens, the mission buttons and
	/// the popups first, then the views filled in beside this file, which take the managers made
	/// here. DressMainMenu comes last because it reads objects made above: the rank label's parent
	/// bar, plusGold, MainMenuBg, the RANK_UP popup's RankUpMenuManager and the Play and FreeGold
	/// buttons.
	/// </summary>
	static Object MainMenu () {
		MainMManager menu = Add<MainMManager> ("MainMenu");
		GameObject root = menu.gameObject;
		menu.MainMenuBg = Go ("MainMenuBg", root);
		menu.DimeBg = Go ("DimeBg", root, false);
		GameObject bar = Go ("TopBar", root);
		// DressMainMenu takes this label's parent as the bar it adds the rank wings to, so
		// playerRank must stay a direct child of TopBar.
		menu.playerRank = Label (bar, "PlayerRank", "1");
		menu.playerGold = Label (bar, "PlayerGold", "0");
		menu.playerCash = Label (bar, "PlayerCash", "0");
		menu.slider = Add<UISlider> ("RankSlider", bar);
		menu.plusGold = SelfButton (bar, "PlusGold", menu, "showGoldScreen");
		SelfButton (bar, "PlusCash", menu, "showCashScreen");
		menu.floatingGoldObject = Go ("FloatingGold", bar, false);
		menu.floatingGoldhLabel = Label (menu.floatingGoldObject, "FloatingGoldLabel");
		menu.floatingCahObject = Go ("FloatingCash", bar, false);
		menu.floatingCashLabel = Label (menu.floatingCahObject, "FloatingCashLabel");
		menu.changeCash = Go ("ChangeCash", bar);
		menu.changeCash.AddComponent<UIPanel> ();

		// The order must match SCREEN_NAMES, because the screens are read back by casting those
		// names to indices. Only index 0, MainMenuScreen, starts active and has no Back button;
		// the other four get one wired to BackHandling.
		string[] screens = { "MainMenuScreen", "MissionsScreen", "InventoryScreen", "StoreScreen", "WeaponScreen" };
		menu.ScreenList = new GameObject[screens.Length];
		for (int i = 0; i < screens.Length; i++) {
			menu.ScreenList[i] = Go (screens[i], root, i == 0);
			if (i > 0) Button (menu.ScreenList[i], screens[i] + "Back", menu, "BackHandling");
		}
		// Only the main screen is active at this point, so it is the starting current screen.
		menu.currentActiveScreen = menu.ScreenList[(int)Screens.MAIN_MENU];
		InventoryManager inventory = menu.ScreenList[(int)Screens.INVENTORY].AddComponent<InventoryManager> ();
		inventory.mainMManager = menu;
		// The chained assignment gives the inventory and the menu one shared WeaponShopManager on
		// the weapon screen.
		inventory.weaponShopMenuManager = menu.weaponShop = menu.ScreenList[(int)Screens.WEAPON_SCREEN].AddComponent<WeaponShopManager> ();
		menu.tabController = menu.ScreenList[(int)Screens.INVENTORY_BOOST].AddComponent<ToggleTabsController> ();

		GameObject main = menu.ScreenList[(int)Screens.MAIN_MENU];
		menu.MissionLabels = new[] { Label (main, "MissionLabel") };
		// DressMainMenu finds the Play and FreeGold buttons under this screen by these names, so
		// renaming either breaks it.
		Button (main, "Play", menu, "nextScreen");
		Button (main, "Weapons", menu, "showWeaponScreen");
		SelfButton (main, "Store", menu, "showGoldScreen");
		SelfButton (main, "Boosts", menu, "showBoostScreen");
		SelfButton (main, "Items", menu, "showItemsScreen");
		Button (main, "FreeGold", menu, "freeGold");
		Button (main, "Settings", menu, "Settings");
		Button (main, "Facebook", menu, "ShowFacebook");
		Button (main, "Twitter", menu, "ShowTwitter");
		Button (main, "MoreGames", menu, "MoreGames");
		Button (main, "PrivacyPolicy", menu, "openPrivacyPolicy");

		GameObject missions = menu.ScreenList[(int)Screens.MISSIONS];
		menu.missionConroller = missions.AddComponent<MissionsController> ();
		// The 24 buttons match the 24 levels that GameplayScene builds. Each button passes its
		// number to LoadLevel, e.g. Mission7 calls LoadLevel with 7. refreshContents later finds
		// each LevelSelectionMenuListnerNew among the missions screen's children.
		for (int n = 1; n <= 24; n++) {
			GameObject level = Button (missions, "Mission" + n, menu, "LoadLevel", n);
			LevelSelectionMenuListnerNew node = level.AddComponent<LevelSelectionMenuListnerNew> ();
			node.levelNumber = n;
			node.lockedSprite = Label (level, "Lock", "locked").gameObject;
			// The lock label starts shown and the selected mark starts hidden, until RefreshStatus
			// sets them.
			node.SelectedSprite = Note (level, "Selected", "selected");
			Label (level, "Number", n.ToString ());
		}

		// Index i is cast to SUB_SCREEN_NAMES for SubMenuInfo and looked up by that enum below, so
		// this order must match the enum's order. Every popup starts inactive.
		string[] popups = { "ConfirmBoost", "ConfirmBuyItem", "WelcomeBack", "RankUp", "ConfirmBuyWeapon", "OutOfCash", "SettingsPopup",
			"PurchaseSuccessful", "ConfirmBuyShield", "VideoReward", "NoVideoReward", "ChangeEquipedGuns", "DailyBonus", "GameComplete", "UnsuccessfulPurchase" };
		menu.SubMenusList = new GameObject[popups.Length];
		for (int i = 0; i < popups.Length; i++) {
			GameObject popup = menu.SubMenusList[i] = Go (popups[i], root, false);
			popup.AddComponent<SubMenuInfo> ().screenName = (Popups)i;
			Label (popup, popups[i] + "Title", popups[i]);
		}
		// With true, the popup object itself is passed to hideSubmenu, so the method knows which
		// popup to close.
		Close (menu, Popups.WEL_COME_BACK, "hideSubmenu", true);
		Close (menu, Popups.CHANGE_EQUIPED_GUNS, "hideSubmenu", true);
		Close (menu, Popups.GAME_COMEPLETE, "hideSubmenu", true);
		Close (menu, Popups.OUT_OF_CASH, "hideCahOrGoldScreen");
		Button (menu.SubMenusList[(int)Popups.OUT_OF_CASH], "OutOfCashBuy", menu, "showCahOrGoldScreen");
		Close (menu, Popups.PURCHASE_SUCCESSFUL, "HidePurchaseSucessfullMenu");
		menu.unsuccessfulPurchaseText = Label (menu.SubMenusList[(int)Popups.UNSUCCESSFUL_PURCHASE], "UnsuccessfulPurchaseText");
		Close (menu, Popups.UNSUCCESSFUL_PURCHASE, "hideUnsuccessfulPurchaseScreen");
		menu.rewardedGoldLabel = Label (menu.SubMenusList[(int)Popups.VIDEO_REWARD], "RewardedGold");
		Close (menu, Popups.VIDEO_REWARD, "HideVideoRewardMenu");
		Close (menu, Popups.NO_VIDEO_REWARD, "HideNoVideoRewardMenu");
		GameObject daily = menu.SubMenusList[(int)Popups.DAILY_BONUS];
		DailyBonusMenuManager bonus = daily.AddComponent<DailyBonusMenuManager> ();
		// Accept gets two click handlers: the bonus's Accept, then the menu's hideSubmenu with
		// this popup.
		Button (daily, "DailyBonusAccept", bonus, "Accept").GetComponent<UIButton> ().onClick.Add (new EventDelegate (menu, "hideSubmenu", daily));
		Button (daily, "DailyBonusClose", bonus, "OnclickCross");
		GameObject rankUp = menu.SubMenusList[(int)Popups.RANK_UP];
		RankUpMenuManager rankUpMenu = rankUp.AddComponent<RankUpMenuManager> ();
		rankUpMenu.manager = menu;
		rankUpMenu.rank = Label (rankUp, "RankUpRank");
		rankUpMenu.cash = Label (rankUp, "RankUpCash");
		rankUpMenu.gold = Label (rankUp, "RankUpGold");
		rankUpMenu.bullets = Label (rankUp, "RankUpBullets");
		rankUpMenu.particleSystem = Go ("RankUpParticles", rankUp, false);
		// The shake moves the popup's own transform, not a camera.
		rankUp.AddComponent<CameraShake> ().camTransform = rankUp.transform;
		Close (menu, Popups.RANK_UP, "hideSubmenu", true);

		SettingsView (menu);
		WeaponShopView (menu);
		InventoryView (menu, inventory);
		// InventoryView and StoreView work on the same InventoryManager created on the inventory
		// screen.
		StoreView (menu, inventory);
		MainMenuManagerView (menu);
		DressMainMenu (menu);
		return root;
	}

	/// <summary>The popup's close button: method of MainMManager, given the popup when it takes it.</summary>
	static GameObject Close (MainMManager menu, Popups id, string method, bool popupArg = false) {
		// The close button is named after the popup, e.g. "OutOfCashClose". Without popupArg, the
		// method gets null instead of the popup.
		GameObject popup = menu.SubMenusList[(int)id];
		return Button (popup, popup.name + "Close", menu, method, popupArg ? popup : null);
	}
}
