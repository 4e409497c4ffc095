// View of the gold and cash tabs of the main menu's store screen (ScreenList[INVENTORY_BOOST]): one
// tile per package, bought through the InventoryManager, and the restore button. The main menu also
// gets the PlayerAwardsController that MenuManager.RefreshPlayerData (daily bonus Accept) looks up.
using UnityEngine;

public static partial class Views {

	static void StoreView (MainMManager menu, InventoryManager inventory) {
		GameObject store = menu.ScreenList[(int)MainMManager.SCREEN_NAMES.INVENTORY_BOOST];
		GameObject gold = Go ("GoldTab", store), cash = Go ("CashTab", store);
		for (int id = 1; id <= 12; id++) {
			bool isGold = id <= 6;
			PlayerItemTypeStore tile = SelfButton (isGold ? gold : cash, (isGold ? "GoldPack" : "CashPack") + id, inventory, isGold ? "BuyGold" : "BuyCash").AddComponent<PlayerItemTypeStore> ();
			tile.packageId = id;
			tile.countLabel = Label (tile.gameObject, "Count");
			tile.priceLabel = Label (tile.gameObject, "Price");
		}
		Button (store, "Restore", SingeltonBase<GameManager>.Instance, "Restore");

		PlayerAwardsController awards = menu.gameObject.AddComponent<PlayerAwardsController> ();
		awards.playerGold = menu.playerGold;
		awards.playerCash = menu.playerCash;
		awards.floatingGoldObject = menu.floatingGoldObject;
		awards.floatingGoldhLabel = menu.floatingGoldhLabel;
		awards.floatingCahObject = menu.floatingCahObject;
		awards.floatingCashLabel = menu.floatingCashLabel;
	}
}
