// View of the gold and cash tabs of the main menu's store screen (ScreenList[INVENTORY_BOOST]): one
// tile per package, bought through the InventoryManager.
using UnityEngine;

public static partial class Views {

	static void StoreView (MainMManager menu, InventoryManager inventory) {
	}
}
