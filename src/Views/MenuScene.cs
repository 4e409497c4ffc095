// View of the menu scene (Constants.SCENE_MENU): the managers that live in it and the player's gun
// and rank tables set in the inspector. MenuManager.Start then loads the main menu (Menus/MainMenu).
using UnityEngine;
using UnityEngine.UI;

public static partial class Views {

	// One gun per MissionControler.ITEM_ID, in its order (a recommended item's number is its index + 1),
	// then the default gun (Constants.DIFAULT_GUN_ID). Damage, fire rate, reload and capacity as in
	// WeaponController's weapon table.
	static readonly object[,] guns = {
		// name, damage, fireRate, reloadTime, capacity, priceGold, priceCash, unlockRank, accuracy
		{ "SMG V6", 30f, .125f, .65f, 24, 650, 40000, 2, 45f },
		{ "AK-74", 75f, .25f, 1.4f, 20, 1750, 60000, 3, 70f },
		{ "Colt M4", 60f, .2f, 1.3f, 16, 3250, 80000, 4, 50f },
		{ "Shotgun Advance", 200f, 1.45f, 2f, 6, 4500, 100000, 5, 80f },
		{ "Sci-Fi Shotgun", 200f, 1.3f, 2f, 6, 5450, 120000, 6, 80f },
		{ "Rail Gun", 120f, .15f, 1.3f, 24, 6550, -1, -1, 80f },
		{ "Sci-Fi Rifle", 120f, .15f, 1.3f, 24, 7550, -1, -1, 80f },
		{ "M240 LMG", 120f, .15f, 1.3f, 30, 9000, -1, -1, 80f },
		{ "Pistol", 40f, .3f, 1.75f, 8, 0, 0, -1, 35f },
	};

	static void MenuScene () {
		Add<GameManager> ("GameManager");
		Add<MenuManager> ("MenuManager");
		PlayerDataController data = Add<PlayerDataController> ("PlayerDataController");
		data.GunsList = new PlayerGun[guns.GetLength (0)];
		for (int i = 0; i < data.GunsList.Length; i++) {
			PlayerGun gun = data.GunsList[i] = Add<PlayerGun> ("Gun" + (i + 1), data.gameObject);
			gun.id = i + 1;
			gun.name = (string)guns[i, 0];
			gun.damage = (float)guns[i, 1];
			gun.fireRate = (float)guns[i, 2];
			gun.reloadTime = (float)guns[i, 3];
			gun.capicty = (int)guns[i, 4];
			gun.priceGold = (int)guns[i, 5];
			gun.priceCash = (int)guns[i, 6];
			gun.unlockRank = (int)guns[i, 7];
			gun.accuracy = (float)guns[i, 8];
			gun.totalBullets = 60;
			gun.gunState = gun.id == Constants.DIFAULT_GUN_ID ? PlayerDataController.GUN_STATE.EQUIPED : PlayerDataController.GUN_STATE.LOCKED;
			gun.aboutGunMessage = gun.name;
		}
		PlayerRankController rank = Add<PlayerRankController> ("PlayerRankController");
		rank.rankData = new RankData[10];
		for (int i = 0; i < rank.rankData.Length; i++)
			rank.rankData[i] = new RankData (i * (i + 5) * 50, 100 * (i + 1), 50 * (i + 1), 30);
		Add<MissionManager> ("MissionManager");
		Add<TutorialController> ("TutorialController");
		Add<SoundManager> ("SoundManager");
		Add<AdsManager> ("AdsManager");
		Add<GAManager> ("GAManager");
		Add<StoreManager> ("StoreManager");
		TapdaqListener tapdaq = Add<TapdaqListener> ("TapdaqListener");
		tapdaq.CrosspromotionContainer = Go ("CrossPromotion", tapdaq.gameObject, false);
		Label (tapdaq.CrosspromotionContainer, "CrossPromotionTitle", "More games");
		tapdaq.CrossPromotionImage = Add<Image> ("CrossPromotionImage", tapdaq.CrosspromotionContainer);
		Button (tapdaq.CrosspromotionContainer, "CrossPromotionGetItNow", tapdaq, "ClickCategory");
		Button (tapdaq.CrosspromotionContainer, "CrossPromotionNotNow", tapdaq, "ClickCategoryNotNow");
		tapdaq.CrosspromotionContainerOverall = Go ("CrossPromotionOverall", tapdaq.gameObject, false);
		tapdaq.CrossPromotionImageOverall = Add<Image> ("CrossPromotionOverallImage", tapdaq.CrosspromotionContainerOverall);
		Button (tapdaq.CrosspromotionContainerOverall, "CrossPromotionOverallGetItNow", tapdaq, "ClickOverAll");
		Button (tapdaq.CrosspromotionContainerOverall, "CrossPromotionOverallClose", tapdaq, "HideOverAllCP");
		Add<TapjoyEventHandler> ("TapjoyEventHandler");
		Add<NotificationsManager> ("NotificationsManager");
	}
}
