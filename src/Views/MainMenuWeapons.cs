// View of the main menu's weapon screen (ScreenList[WEAPON_SCREEN]) and the popups it opens.
using UnityEngine;

public static partial class Views {

	static void WeaponShopView (MainMManager menu) {
	}
}
