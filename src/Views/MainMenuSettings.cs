// View of the main menu's settings popup (SubMenusList[SETTINGS]): an on and an off button per
// Toggle name, both sharing the pair's sprites; the off button's Toggle has state OFF.
using UnityEngine;

public static partial class Views {

	static void SettingsView (MainMManager menu) {
		GameObject popup = menu.SubMenusList[(int)MainMManager.SUB_SCREEN_NAMES.SETTINGS];
		string[] titles = { "Sound", "Music", "AutoFire" };
		for (int i = 0; i < titles.Length; i++) {
			Toggle on = Button (popup, titles[i] + "On").AddComponent<Toggle> ();
			Toggle off = Button (popup, titles[i] + "Off").AddComponent<Toggle> ();
			on.name = off.name = (Toggle.Name)i;
			on.onBtn = off.onBtn = on.GetComponent<UISprite> ();
			on.offBtn = off.offBtn = off.GetComponent<UISprite> ();
			off.state = MenuEnums.ToggleState.OFF;
		}
		Close (menu, MainMManager.SUB_SCREEN_NAMES.SETTINGS, "HideSettings");
	}
}
