// View of Menus/SubMenus/Settings, the popup MenuManager.SwitchMenu loads for the SETTINGS state
// (a state popup, registered by its MainMenuManager; back closes it): an on/off button pair
// (ToggleButtons) under each parent whose name ToggleButtons reads, captioned.
using UnityEngine;

public static partial class Views {

	static Object SettingsScreen () {
		GameObject root = StatePopup ("Settings");
		foreach (string parent in new[] { "SoundsToggle", "MusicToggle", "FireToggle" }) {
			GameObject pair = Go (parent, root);
			ToggleButtons on = Labelled (pair, parent + "On").AddComponent<ToggleButtons> ();
			ToggleButtons off = Labelled (pair, parent + "Off").AddComponent<ToggleButtons> ();
			on.onBtn = off.onBtn = on.gameObject;
			on.offBtn = off.offBtn = off.gameObject;
		}
		return root;
	}
}
