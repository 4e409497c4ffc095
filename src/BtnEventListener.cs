using UnityEngine;

/// <summary>
/// A menu button: NGUI's OnClick is handed to the screen's onClickFunction with this button's
/// name. Without a manager set, the nearest IMenuManager above the button takes it.
/// </summary>
public class BtnEventListener : MonoBehaviour {

	public IMenuManager manager;
	public ButtonNames.ButtonName btnName;

	void OnClick () {
		if (!manager) {
			manager = GetComponentInParent<IMenuManager> ();
		}
		manager.onClickFunction (btnName, gameObject);
	}
}
