// View of the main menu's settings popup (SubMenusList[SETTINGS]).
using UnityEngine;

public static partial class Views {

	static void SettingsView (MainMManager menu) {
		Close (menu, MainMManager.SUB_SCREEN_NAMES.SETTINGS, "HideSettings");
	}
}
