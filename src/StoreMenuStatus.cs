using UnityEngine;

/// <summary>
/// Status of the store screen's weapon buttons (EQUIP buttons whose name ends in the weapon id)
/// and its tutorial hint. Whether a weapon is unlocked or selected is WeaponController's.
/// </summary>
public class StoreMenuStatus : MonoBehaviour {

	public GameObject tutorialHint;

	/// <summary>
	/// Labels each weapon button EQUIPPED, EQUIP or BUY.
	/// </summary>
	public void SetStatusOfWeapons () {
		foreach (BtnEventListener btn in GetComponentsInChildren<BtnEventListener> ()) {
			if (btn.btnName == ButtonNames.ButtonName.EQUIP) {
				int id = int.Parse (btn.name[btn.name.Length - 1].ToString ());
				btn.GetComponentInChildren<UILabel> ().text = WeaponController.IsWeaponSelected (id) ? "EQUIPPED" : WeaponController.IsWeaponUnlocked (id) ? "EQUIP" : "BUY";
			}
		}
	}

	public void switchOffTutorialState () {
		UserPrefs.isTutorialShow = false;
		if (tutorialHint) {
			tutorialHint.SetActive (false);
		}
	}
}
