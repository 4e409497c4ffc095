/*
 * Drives the gun shop screen: on start it registers its GameObject with MenuManager, sets or hides
 * the in-app button, and takes the current mission from the one last selected for the current
 * environment. Button clicks arrive through onClickFunction and mostly become GameManager state
 * changes. Equipping an unlocked gun saves it as the first selected weapon. A locked gun instead
 * has its id, the clicked button and the in-app button stored in ParameterValues before the switch
 * to the BUYWEAPON state, and getValues returns that list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SgLib;

public class GunShopMenuManager : IMenuManager
{
	public GameObject inappBtn;
	public List<System.Object> ParameterValues;
	public GameObject scrollablePanel;
	public GameObject next;
	public GameObject prev;

	void Start ()
	{
		sendReferenceToMenuManager ();
		if (UserPrefs.isUnlockAll) {
			inappBtn.SetActive (false);
		}
		setInAppValues ();
		UserPrefs.currentMissionNo = UserPrefs.lastMissionSelected [UserPrefs.currentEnvironmentNo];
	}

	void setInAppValues ()
	{
		// The price label follows the total weapon price: above 9000 shows 2.99, 5001 to 9000
		// shows 1.99, and 5000 or less shows 0.99; for example, a total of 7000 gives 1.99.
		if (UserPrefs.totalPriceOfAllWeapons > 9000) {
			inappBtn.transform.FindChild ("cashLabel").GetComponent<UILabel> ().text = "2.99";
		} else if (UserPrefs.totalPriceOfAllWeapons <= 9000 && UserPrefs.totalPriceOfAllWeapons > 5000) {
			inappBtn.transform.FindChild ("cashLabel").GetComponent<UILabel> ().text = "1.99";
		} else if (UserPrefs.totalPriceOfAllWeapons <= 5000) {
			inappBtn.transform.FindChild ("cashLabel").GetComponent<UILabel> ().text = "0.99";
		}
		// With six weapons unlocked the button is hidden, even though a label was just set above.
		if (UserPrefs.unlockedWeaponsCount == 6) {
			inappBtn.SetActive (false);
		}
	}

	void sendReferenceToMenuManager ()
	{
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.GunShopMenuManager, gameObject);
	}

	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		switch (btnName) {
		case ButtonNames.ButtonName.ADDCASH:
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.BANKSCREEN);
			break;
		case ButtonNames.ButtonName.EQUIP:
			// The gun id is the last character of the parent tile's name, so tiles named "1" to
			// "9" map to ids 1 to 9; a name ending in a non-digit makes int.Parse throw.
			int currentGunSelectedID = int.Parse (btn.gameObject.transform.parent.transform.name [btn.gameObject.transform.parent.transform.gameObject.name.Length - 1].ToString ());
			if (WeaponController.IsWeaponUnlocked (currentGunSelectedID)) {
				UserPrefs.selectedWeapons [0] = currentGunSelectedID;
				UserPrefs.Save ();
				if (UserPrefs.transitionFromBuyGun) {
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
				} else {
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
				}
				UserPrefs.lastPlayedLevel = UserPrefs.currentMissionNo;
			} else if (!WeaponController.IsWeaponUnlocked (currentGunSelectedID)) {
				ParameterValues = new List<System.Object> ();
				ParameterValues.Add (currentGunSelectedID);
				ParameterValues.Add (btn);
				ParameterValues.Add (inappBtn);
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.BUYWEAPON);
			}
			break;
		case ButtonNames.ButtonName.BACK:
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
			break;
		case ButtonNames.ButtonName.INAPP:
			break;

		case ButtonNames.ButtonName.RESTORE:
				SingeltonBase<GameManager>.Instance.Restore ();
				break;
		case ButtonNames.ButtonName.NEXT:
			SlideRight ();
			break;
		case ButtonNames.ButtonName.PREV:
				SlideLeft ();
				break;
		case ButtonNames.ButtonName.HOME:
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
			break;
			
		}
	}

	/// <summary>
	/// Returns null until a locked gun has been clicked, then the list from the latest such click,
	/// in the order id, button, in-app button.
	/// </summary>
	public List<System.Object> getValues ()
	{
		return ParameterValues;
	}

	public void SlideRight ()
	{
	}
	
	public void SlideLeft ()
	{
	}
}
