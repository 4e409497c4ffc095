// Views of the screens MenuManager.SwitchMenu loads by state: Menus/LevelSelectionScreen,
// Menus/InventoryScreen, Menus/WeaponScreen and the popups SubMenus/BuyBoostConfirm, BuyGunConfirm,
// BuyItemConfirm and OutOfCash; and MainMenuManager's buttons on the main menu, which lead to them.
// The code has no script of its own for BuyGunConfirm, BuyItemConfirm and OutOfCash: they carry
// MainMenuManager, whose Start registers them with MenuManager as every screen's script does, and
// their buttons return to the screen under them as BoostConfirm.cancelBoostBuy does.
using UnityEngine;

public static partial class Views {

	static void MainMenuManagerView (MainMManager menu) {
		MainMenuManager manager = menu.gameObject.AddComponent<MainMenuManager> ();
		GameObject main = menu.ScreenList[(int)MainMManager.SCREEN_NAMES.MAIN_MENU];
		string[,] buttons = { { "LevelSelection", "ShowLevelSelectionScreen" }, { "ShowSettings", "ShowSettings" },
			{ "FreeGoldVideo", "freeGold" }, { "FacebookPage", "ShowFacebook" }, { "TwitterPage", "ShowTwitter" } };
		for (int i = 0; i < buttons.GetLength (0); i++)
			Button (main, buttons[i, 0], manager, buttons[i, 1]);
	}

	// 16 levels: LevelSelectionMenuManager scrolls the map for missions 8 to 16.
	static Object LevelSelectionScreen () {
		LevelSelectionMenuManager screen = Add<LevelSelectionMenuManager> ("LevelSelectionScreen");
		screen.dragPanel = Add<UIScrollView> ("Levels", screen.gameObject);
		for (int n = 1; n <= 16; n++) {
			GameObject level = Button (screen.dragPanel.gameObject, "Level" + n);
			LevelSelectionMenuListnerNew node = level.AddComponent<LevelSelectionMenuListnerNew> ();
			level.GetComponent<UIButton> ().onClick.Add (new EventDelegate (node, "SelectLevel"));
			node.levelNumber = n;
			Label (level, "Number", n.ToString ());
			node.lockedSprite = Label (level, "Lock", "LOCKED").gameObject;
			node.SelectedSprite = Label (level, "Selected", "SELECTED").gameObject;
		}
		BackAndFreeGold (screen);
		return screen.gameObject;
	}

	static Object InventoryScreen () {
		InventoryMenuManager screen = Add<InventoryMenuManager> ("InventoryScreen");
		GameObject root = screen.gameObject;
		screen.playerAwardsCont = Awards (root);
		BackAndFreeGold (screen);
		screen.recommendedWeaponBuyBtn = Labelled (root, "Buy", screen, "onClickRecommendedGunBtn");
		screen.recommendedWeaponEquipBtn = Labelled (root, "Equip", screen, "onClickRecommendedGunBtn");
		screen.recommendedWeaponUpgradeBtn = Labelled (root, "Upgrade", screen, "onClickRecommendedGunBtn");
		screen.recommendedWeaponEquipedBtn = Labelled (root, "Equipped", screen, "onClickRecommendedGunBtn");
		Button (root, "Weapons", screen, "ShowWeaponScreen");
		Button (root, "Play", screen, "playLevel");
		BoostTiles (root, screen);
		ItemTiles (root, screen);
		return root;
	}

	static Object WeaponScreen () {
		WeaponScreenMenuManager screen = Add<WeaponScreenMenuManager> ("WeaponScreen");
		GameObject root = screen.gameObject;
		screen.playerAwardsCont = Awards (root);
		BackAndFreeGold (screen);
		screen.weaponScreenStatsController = GunCardsAndStats (root, screen, "OnEquip");
		screen.playerItem = root.transform.Find ("GunList/GunItem" + Constants.DIFAULT_GUN_ID).GetComponent<GunItemStats> ();
		return root;
	}

	static Object BuyBoostConfirm () {
		BoostConfirm confirm = BoostConfirmView (Go ("BuyBoostConfirm"));
		Button (confirm.gameObject, "BuyBoostConfirmYes", confirm, "ConfirmBoostBuy");
		Button (confirm.gameObject, "BuyBoostConfirmNo", confirm, "cancelBoostBuy");
		return confirm.gameObject;
	}

	static Object BuyGunConfirm () {
		GameObject popup = StatePopup ("BuyGunConfirm");
		Leave (popup, "BuyGunConfirmYes").GetComponent<UIButton> ().onClick.Insert (0,
			new EventDelegate (Object.FindObjectOfType<WeaponScreenMenuManager> (), "ConfirmBuyOrUpGrade"));
		Leave (popup, "BuyGunConfirmNo");
		return popup;
	}

	static Object BuyItemConfirm () {
		GameObject popup = StatePopup ("BuyItemConfirm");
		Button (popup, "BuyItemConfirmYes", Object.FindObjectOfType<InventoryMenuManager> (), "ConfirmItemBuy");
		Leave (popup, "BuyItemConfirmNo");
		return popup;
	}

	static Object OutOfCash () {
		GameObject popup = StatePopup ("OutOfCash");
		Button (popup, "OutOfCashFreeGold", popup.GetComponent<MainMenuManager> (), "freeGold");
		Leave (popup, "OutOfCashClose");
		return popup;
	}

	/// <summary>A state popup whose own script the code lacks; MainMenuManager registers it.</summary>
	static GameObject StatePopup (string name) {
		GameObject popup = Add<MainMenuManager> (name).gameObject;
		Label (popup, name + "Title", name);
		return popup;
	}

	/// <summary>A button back to the state under the popup (set before SwitchMenu loads the popup).</summary>
	static GameObject Leave (GameObject popup, string name) {
		GameManager game = SingeltonBase<GameManager>.Instance;
		GameObject button = Button (popup, name);
		button.GetComponent<UIButton> ().onClick.Add (new EventDelegate (game, "ChangeState", GameManager.SoundState.BUTTONCLICKSOUND, game.GetPreviousGameState ()));
		return button;
	}

	/// <summary>A button showing its name, so the screen print tells which of them is shown.</summary>
	static GameObject Labelled (GameObject parent, string name, MonoBehaviour target = null, string method = null) {
		GameObject button = Button (parent, name, target, method);
		Label (button, "Text", name.ToUpper ());
		return button;
	}

	static void BackAndFreeGold (MonoBehaviour screen) {
		Button (screen.gameObject, "Back", screen, "GoBack");
		Button (screen.gameObject, "FreeGold", screen, "freeGold");
	}

	/// <summary>The balances: PlayerAwardsController, which MenuManager.RefreshPlayerData looks up on
	/// the registered screen.</summary>
	static PlayerAwardsController Awards (GameObject root) {
		PlayerAwardsController awards = root.AddComponent<PlayerAwardsController> ();
		GameObject bar = Go ("TopBar", root);
		awards.playerGold = Label (bar, "PlayerGold");
		awards.playerCash = Label (bar, "PlayerCash");
		awards.floatingGoldObject = Go ("FloatingGold", bar, false);
		awards.floatingGoldhLabel = Label (awards.floatingGoldObject, "FloatingGoldLabel");
		awards.floatingCahObject = Go ("FloatingCash", bar, false);
		awards.floatingCashLabel = Label (awards.floatingCahObject, "FloatingCashLabel");
		return awards;
	}

	/// <summary>One tile per boost type, bought through shop.BuyBoost(tile).</summary>
	static void BoostTiles (GameObject parent, MonoBehaviour shop) {
		for (int i = 0; i < boosts.GetLength (0); i++) {
			PlayerItemBoost boost = SelfButton (parent, boosts[i, 0], shop, "BuyBoost").AddComponent<PlayerItemBoost> ();
			boost.boostType = (InventoryMenuManager.BOOST_TYPES)i;
			boost.itemPrice = 1000;
			boost.BoostName = boosts[i, 1];
			boost.message = boosts[i, 2];
			boost.PermanentMessage = "Permanent boost";
			boost.priteName = boosts[i, 0];
			boost.priceLabel = Label (boost.gameObject, "Price");
			boost.boostCollider = boost.GetComponent<BoxCollider> ();
			boost.selectedBoost = Add<UISprite> ("Selected", boost.gameObject, false);
			Label (boost.selectedBoost.gameObject, "Owned", "OWNED");
		}
	}

	/// <summary>The grenade and med-kit packs of Constants, bought through shop.BuyItem(tile).</summary>
	static void ItemTiles (GameObject parent, MonoBehaviour shop) {
		for (int i = 0; i < 6; i++) {
			bool grenade = i < 3;
			int count = grenade ? Constants.grenadePacks[i] : Constants.medicalKitPacks[i - 3];
			PlayerItem item = SelfButton (parent, (grenade ? "Grenades" : "MedKits") + count, shop, "BuyItem").AddComponent<PlayerItem> ();
			item.isGernadeItem = grenade;
			item.itemCount = count;
			item.itemPrice = grenade ? Constants.grenadePacksPrice[i] : Constants.medicalKitPacksPrice[i - 3];
			item.countLabel = Label (item.gameObject, "Count");
			item.priceLabel = Label (item.gameObject, "Price");
		}
	}

	/// <summary>A boost confirm popup's BoostConfirm with its labels and tweens.</summary>
	static BoostConfirm BoostConfirmView (GameObject popup) {
		BoostConfirm confirm = popup.AddComponent<BoostConfirm> ();
		confirm.BoostNameLabel = Label (popup, "BoostName");
		confirm.MessageLabel = Label (popup, "BoostMessage");
		confirm.PMessageLabel = Label (popup, "BoostPermanent");
		confirm.PriceLabel = Label (popup, "BoostPrice");
		confirm.boostSprite = Add<UISprite> ("BoostSprite", popup);
		confirm.tweenScale = popup.AddComponent<TweenScale> ();
		confirm.tweenRotation = popup.AddComponent<TweenRotation> ();
		return confirm;
	}
}
