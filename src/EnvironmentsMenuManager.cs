using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Environments screen: one button per environment, in UserPrefs.environments order, each with a
/// "lock" child. Environment i opens once UserPrefs.UnlockEnvLevelsCount[i] missions are done.
/// </summary>
public class EnvironmentsMenuManager : IMenuManager {

	public GameObject[] environmentButtons;
	public List<object> ParameterValues;

	void Start () {
		sendReferenceToMenuManager ();
		animateUnlockEnvironment ();
	}

	void sendReferenceToMenuManager () {
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.EnvironmentsMenuManager, gameObject);
	}

	bool isUnlocked (int environmentNo) {
		return SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel - 1 >= UserPrefs.UnlockEnvLevelsCount[environmentNo];
	}

	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn) {
		switch (btnName) {
		case ButtonNames.ButtonName.HOME:
		case ButtonNames.ButtonName.BACK:
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
			break;
		case ButtonNames.ButtonName.SELECT:
			// The environment number is the index of the clicked button; the next screen reads it
			// back through getValues.
			int environmentNo = System.Array.IndexOf (environmentButtons, btn);
			if (environmentNo >= 0 && isUnlocked (environmentNo)) {
				UserPrefs.currentEnvironmentNo = environmentNo;
				ParameterValues = new List<object> ();
				ParameterValues.Add (environmentNo);
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
			}
			break;
		}
	}

	public List<object> getValues () {
		return ParameterValues;
	}

	/// <summary>
	/// Drops the lock of every environment that is open now.
	/// </summary>
	public void animateUnlockEnvironment () {
		for (int i = 0; i < environmentButtons.Length; i++) {
			Transform lockSprite = environmentButtons[i].transform.Find ("lock");
			if (lockSprite && isUnlocked (i)) {
				lockSprite.gameObject.SetActive (false);
			}
		}
	}
}
