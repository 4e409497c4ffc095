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

	static void InventoryView (MainMManager menu, InventoryManager inventory) {
		GameObject screen = inventory.gameObject;
		inventory.gernadesInventoryScreen = Label (screen, "Grenades");
		inventory.HealthKitsInventory = Label (screen, "MedKits");
		string[] gunButtons = { "RecommendedBuy", "RecommendedEquip", "RecommendedUpgrade", "RecommendedEquiped" };
		GameObject[] gun = new GameObject[gunButtons.Length];
		for (int i = 0; i < gun.Length; i++) {
			gun[i] = Button (screen, gunButtons[i], inventory, "onClickRecommendedGunBtn");
			Label (gun[i], "Text", gunButtons[i].Substring (11).ToUpper ());
		}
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
		for (int i = 0; i < 6; i++) {
			bool grenade = i < 3;
			int count = grenade ? Constants.grenadePacks[i] : Constants.medicalKitPacks[i - 3];
			PlayerItem item = SelfButton (items, (grenade ? "Grenades" : "MedKits") + count, inventory, "BuyItem").AddComponent<PlayerItem> ();
			item.isGernadeItem = grenade;
			item.itemCount = count;
			item.itemPrice = grenade ? Constants.grenadePacksPrice[i] : Constants.medicalKitPacksPrice[i - 3];
			item.countLabel = Label (item.gameObject, "Count");
			item.priceLabel = Label (item.gameObject, "Price");
		}
		for (int i = 0; i < 2; i++) {
			SheildItem shield = SelfButton (items, i == 0 ? "ShieldUpgrade" : "ShieldRepair", inventory, "UpgradeOrRepairSheildItem").AddComponent<SheildItem> ();
			shield.isUpgarde = i == 0;
			shield.price = i == 0 ? Constants.sheildPrices[0] : 100;
			shield.SheildLevelInventory = Label (shield.gameObject, "Level");
			shield.priceLabel = Label (shield.gameObject, "Price");
			shield.bgSprite = shield.GetComponent<UISprite> ();
			shield.bgCollider = shield.GetComponent<BoxCollider> ();
			if (i == 0) shield.armerSprite = Add<UISprite> ("Armour", shield.gameObject);
		}
		for (int i = 0; i < boosts.GetLength (0); i++) {
			PlayerItemBoost boost = SelfButton (boostTab, boosts[i, 0], inventory, "BuyBoost").AddComponent<PlayerItemBoost> ();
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

		GameObject popup = menu.SubMenusList[(int)Popups.CONFIRM_BUY_ITEM];
		Button (popup, "ConfirmBuyItemYes", inventory, "ConfirmItemBuy");
		Button (popup, "ConfirmBuyItemNo", inventory, "cancelItemBuy");
		popup = menu.SubMenusList[(int)Popups.CONFIRM_BUY_SHEILD];
		Button (popup, "ConfirmBuyShieldYes", inventory, "ConfirmUpgradeOrRepair");
		Close (menu, Popups.CONFIRM_BUY_SHEILD, "hideSubmenu", true);
		popup = menu.SubMenusList[(int)Popups.CONFIRM_BOOST];
		BoostConfirm confirm = popup.AddComponent<BoostConfirm> ();
		confirm.BoostNameLabel = Label (popup, "BoostName");
		confirm.MessageLabel = Label (popup, "BoostMessage");
		confirm.PMessageLabel = Label (popup, "BoostPermanent");
		confirm.PriceLabel = Label (popup, "BoostPrice");
		confirm.boostSprite = Add<UISprite> ("BoostSprite", popup);
		confirm.tweenScale = popup.AddComponent<TweenScale> ();
		confirm.tweenRotation = popup.AddComponent<TweenRotation> ();
		Button (popup, "ConfirmBoostYes", inventory, "ConfirmBoostBuy");
		Button (popup, "ConfirmBoostNo", inventory, "cancelBoostBuy");
	}
}
