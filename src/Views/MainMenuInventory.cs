// View of the main menu's inventory screen (ScreenList[INVENTORY], with the InventoryManager), the
// items and boost tabs of its store screen (ScreenList[INVENTORY_BOOST]; the items tab also holds the
// shield tiles) and the popups they open. Item packs and prices as in Constants; boost and repair
// prices are placeholders (the code implies none).
using UnityEngine;
using Popups = MainMManager.SUB_SCREEN_NAMES;

public static partial class Views {

	// In InventoryMenuManager.BOOST_TYPES order: tile, name, message.
	static readonly string[,] boosts = {
		{ "InfiniteBullets", "INFINITE BULLETS", "Never run out of bullets." },
		{ "NoReload", "NO RELOAD", "Fire without reloading." },
		{ "AutoAim", "AUTO AIM", "Every gun aims for you, without spread." },
		{ "DoubleCash", "DOUBLE CASH", "Double gold for every mission." },
		{ "FiftyDamage", "50% DAMAGE", "Every hit does 50% more damage." },
		{ "ThirtyFireRate", "30% FIRE RATE", "Every gun fires 30% faster." },
	};

	/// <summary>
	/// Binds the InventoryManager to its inventory screen and to the store's items and boosts tabs,
	/// then wires three confirm popups. The grenade and med-kit count labels are made twice, once
	/// on the inventory screen and once on the items tab, and each copy goes into a separate field
	/// of the manager. Tiles are built with SelfButton, so each handler receives the tapped tile's
	/// GameObject. The shield popup gets only a yes button here, and its closing goes through Close
	/// on the menu.
	/// </summary>
	static void InventoryView (MainMManager menu, InventoryManager inventory) {
		GameObject screen = inventory.gameObject;
		inventory.gernadesInventoryScreen = Label (screen, "Grenades");
		inventory.HealthKitsInventory = Label (screen, "MedKits");
		string[] gunButtons = { "RecommendedBuy", "RecommendedEquip", "RecommendedUpgrade", "RecommendedEquiped" };
		GameObject[] gun = new GameObject[gunButtons.Length];
		for (int i = 0; i < gun.Length; i++) {
			gun[i] = Button (screen, gunButtons[i], inventory, "onClickRecommendedGunBtn");
			// Substring(11) drops the 11-letter prefix "Recommended", so "RecommendedEquiped" is
			// captioned "EQUIPED".
			Label (gun[i], "Text", gunButtons[i].Substring (11).ToUpper ());
		}
		// The fields are filled by index, so the order of gunButtons (buy, equip, upgrade,
		// equipped) must stay as it is.
		inventory.recommendedWeaponBuyBtn = gun[0];
		inventory.recommendedWeaponEquipBtn = gun[1];
		inventory.recommendedWeaponUpgradeBtn = gun[2];
		inventory.recommendedWeaponEquipedBtn = gun[3];
		SelfButton (screen, "InventoryItems", menu, "showItemsScreen");
		SelfButton (screen, "InventoryBoosts", menu, "showBoostScreen");
		Button (screen, "PlayMission", menu, "playLevel");

		GameObject store = menu.ScreenList[(int)MainMManager.SCREEN_NAMES.INVENTORY_BOOST];
		GameObject items = Go ("ItemsTab", store), boostTab = Go ("BoostTab", store);
		items.AddComponent<CustomToggleUI> ();
		boostTab.AddComponent<CustomToggleUI> ();
		inventory.gernadesBoostScreen = Label (items, "GrenadesOwned");
		inventory.HealthKitsBoostScreen = Label (items, "MedKitsOwned");
		ItemTiles (items, inventory);
		for (int i = 0; i < 2; i++) {
			// Pass 0 builds the upgrade tile and pass 1 the repair tile. Both call
			// UpgradeOrRepairSheildItem with their own GameObject, and isUpgarde tells them apart.
			SheildItem shield = SelfButton (items, i == 0 ? "ShieldUpgrade" : "ShieldRepair", inventory, "UpgradeOrRepairSheildItem").AddComponent<SheildItem> ();
			shield.isUpgarde = i == 0;
			shield.price = i == 0 ? Constants.sheildPrices[0] : 100;
			shield.SheildLevelInventory = Label (shield.gameObject, "Level");
			shield.priceLabel = Label (shield.gameObject, "Price");
			shield.bgSprite = shield.GetComponent<UISprite> ();
			shield.bgCollider = shield.GetComponent<BoxCollider> ();
			// Only the upgrade tile gets an Armour sprite, so the repair tile's armerSprite stays
			// unset.
			if (i == 0) shield.armerSprite = Add<UISprite> ("Armour", shield.gameObject);
		}
		BoostTiles (boostTab, inventory);

		GameObject popup = menu.SubMenusList[(int)Popups.CONFIRM_BUY_ITEM];
		Button (popup, "ConfirmBuyItemYes", inventory, "ConfirmItemBuy");
		Button (popup, "ConfirmBuyItemNo", inventory, "cancelItemBuy");
		popup = menu.SubMenusList[(int)Popups.CONFIRM_BUY_SHEILD];
		Button (popup, "ConfirmBuyShieldYes", inventory, "ConfirmUpgradeOrRepair");
		Close (menu, Popups.CONFIRM_BUY_SHEILD, "hideSubmenu", true);
		popup = menu.SubMenusList[(int)Popups.CONFIRM_BOOST];
		// BoostConfirmView adds a BoostConfirm with labels and tweens, but the yes and no buttons
		// below call the InventoryManager rather than that BoostConfirm.
		BoostConfirmView (popup);
		Button (popup, "ConfirmBoostYes", inventory, "ConfirmBoostBuy");
		Button (popup, "ConfirmBoostNo", inventory, "cancelBoostBuy");
	}
}
