// View of the main menu's weapon screen (ScreenList[WEAPON_SCREEN]) and the popups it opens: the
// stats panel (WeaponScreenStatsController), one GunItemStats card per gun of the menu scene's table
// and the confirm popup's buttons. Button captions are labels, so the screen shows which are up.
using UnityEngine;

public static partial class Views {

	static void WeaponShopView (MainMManager menu) {
		WeaponShopManager shop = menu.weaponShop;
		shop.mainMManager = menu;
		shop.weaponScreenStatsController = GunCardsAndStats (shop.gameObject, shop, "OnEquipe");
		shop.weaponScreenStatsController.cashBuyButton.GetComponent<UIButton> ().onClick.Add (new EventDelegate (shop, "OnBuybyCashWeapon"));
		shop.weaponScreenStatsController.buyBullet.GetComponent<UIButton> ().onClick.Add (new EventDelegate (shop, "BuyBullets"));

		GameObject confirm = menu.SubMenusList[(int)MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON];
		Button (confirm, "ConfirmBuyWeaponYes", shop, "ConfirmBuyOrUpGrade");
		Button (confirm, "ConfirmBuyWeaponNo", shop, "cancelBuyOrUpGrade");
	}

	/// <summary>The gun cards (GunItemStats, one per gun of the menu scene's table) and the stats panel
	/// of a weapon screen, their buttons handled by shop.</summary>
	static WeaponScreenStatsController GunCardsAndStats (GameObject parent, MonoBehaviour shop, string equip) {
		GameObject list = Go ("GunList", parent);
		for (int id = 1; id <= guns.GetLength (0); id++) {
			GunItemStats card = SelfButton (list, "GunItem" + id, shop, "OnGunSelected").AddComponent<GunItemStats> ();
			card.gunId = id;
			card.bgSprite = card.GetComponent<UISprite> ();
			card.gunNameLabel = Label (card.gameObject, "Name");
			card.gunRankLabel = Label (card.gameObject, "Rank");
			card.gunSprite = Add<UISprite> ("Gun", card.gameObject);
			card.gunEquibedSprite = Add<UISprite> ("EquippedMark", card.gameObject);
			card.gunOwenedSprite = Add<UISprite> ("OwnedMark", card.gameObject);
			card.gunLockedPanel = Label (card.gameObject, "Locked", "Locked").gameObject;
		}

		WeaponScreenStatsController stats = Add<WeaponScreenStatsController> ("WeaponStats", parent);
		GameObject panel = stats.gameObject;
		System.Func<string, string, GameObject> button = (name, method) => {
			GameObject go = Button (panel, name, method == null ? null : shop, method);
			Label (go, name + "Caption", name);
			return go;
		};
		stats.gunNameLabel = Label (panel, "GunName");
		stats.bulletsLabel = Label (panel, "Bullets");
		stats.aboutGun = Label (panel, "AboutGun");
		stats.AmmoPrice = Label (panel, "AmmoPrice");
		stats.upgradePrice = Label (panel, "GoldPrice");
		stats.buyCashPrice = Label (panel, "CashPrice");
		stats.gunSprite = Add<UISprite> ("GunPicture", panel);
		stats.damageSprite = Add<UISprite> ("DamageBar", panel);
		stats.accuracySprite = Add<UISprite> ("AccuracyBar", panel);
		stats.fireRateSprite = Add<UISprite> ("FireRateBar", panel);
		stats.reloadSprite = Add<UISprite> ("ReloadBar", panel);
		stats.durabilitySprite = Add<UISlider> ("Durability", panel);
		stats.upgradeButton = button ("UpgradeGun", "OnUpgrade");
		stats.freeUpgradeButton = button ("FreeUpgradeGun", "UpgradeFree");
		stats.buyButton = button ("BuyGun", "OnBuyWeapon");
		stats.cashBuyButton = button ("BuyGunCash", null);
		stats.buyCashLockpanel = Go ("CashBuyLock", panel);
		stats.buyCashRank = Label (stats.buyCashLockpanel, "CashBuyRank");
		stats.equipeButton = button ("EquipGun", equip);
		stats.alreaddyequipedButton = button ("GunEquipped", null);
		stats.buyBullet = button ("BuyBullets", null);
		stats.upGradeLevels = new GameObject[5];
		for (int i = 0; i < stats.upGradeLevels.Length; i++)
			stats.upGradeLevels[i] = Add<UISprite> ("Star" + (i + 1), panel).gameObject;
		return stats;
	}
}
