// Views of Menus/SubMenus/RewardScreen and Menus/SubMenus/VideoNotAvailableScreen, which
// MenuManager.SwitchMenu loads for REWARD and VIDEONOTAVAILABLE when a rewarded video ends outside
// the main menu. The code has no script of their own: as the other state popups, MainMenuManager
// registers them and their close button returns to the state under them.
using UnityEngine;

public static partial class Views {

	static Object VideoResultScreen (string name) {
		GameObject popup = StatePopup (name);
		Leave (popup, name + "Close");
		return popup;
	}
}
