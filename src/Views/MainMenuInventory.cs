// View of the main menu's inventory screen (ScreenList[INVENTORY], with the InventoryManager), the
// items, boost and shield tabs of its store screen (ScreenList[INVENTORY_BOOST]) and the popups they open.
using UnityEngine;

public static partial class Views {

	static void InventoryView (MainMManager menu, InventoryManager inventory) {
	}
}
