/*
 * Handles the store screen's buttons: moves to home, bank, missions or the previous state, and
 * weapon, health kit and shield clicks. The item number comes from the last character of the
 * clicked button's name. It is shifted into the shared item-id layout and stored in
 * ParameterValues for the purchase state to read through getValues. Kit clicks, and shield clicks
 * on a BUY button, also write the equipped binocular or radar device to UserPrefs.
 */
using System.Collections.Generic; 
using DarkTonic.MasterAudio;
using UnityEngine;

public class StoreMenuManager : IMenuManager {

	/// <summary>
	/// Captured on every shield click, before the BUY check.
	/// </summary>
	public static GameManager.GameState state;
	public List<object> ParameterValues;
	void Start () {
		// Entering the store clears the flag that the mission screen sets on its purchases.
		MissionsMenuManager.isMissionScreenBuy = false;
		sendReferenceToMenuManager();
	}

	public static bool isStateSet = false;
	void Update () {
		
	}

	void sendReferenceToMenuManager()
	{
		SingeltonBase<MenuManager>.Instance.register(MenuManagerEnums.MenuManager.StoreMenuManager,gameObject);
	}

    public void FreeDeals()
    {
    }



	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		switch(btnName)
		{
			
		case ButtonNames.ButtonName.HOME:
				
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
				
			break;
			
		case ButtonNames.ButtonName.BACK:
				
			BackActionListner();
				
			break;
			

		case ButtonNames.ButtonName.BANK:
				
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BANKSCREEN);
			break;
		case ButtonNames.ButtonName.MISSIONS:
				
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELSELECTIONMENU);
			break;


		case ButtonNames.ButtonName.EQUIP:
			// Only the last character is parsed, so ids run from 0 to 9. A name ending in 3 gives
			// weapon 3, and a name ending in a non-digit throws.
			int id = int.Parse(btn.gameObject.name[btn.gameObject.name.Length-1].ToString());
			// Unlocked and not selected: equip it. Locked and not selected: go to purchase.
			// Already selected: nothing happens.
			if(WeaponController.IsWeaponUnlocked(id) && !WeaponController.IsWeaponSelected(id))
			{
				UserPrefs.selectedWeapons[0] = id;
				UserPrefs.Save();	
				GetComponent<StoreMenuStatus>().SetStatusOfWeapons();
			}
			else if(!WeaponController.IsWeaponUnlocked(id) && !WeaponController.IsWeaponSelected(id))
			{
				ParameterValues = new List<object>();
				ParameterValues.Add(id);
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYWEAPON);
				StoreMenuStatus storemenuStatus = UnityEngine.Object.FindObjectOfType(typeof(StoreMenuStatus)) as StoreMenuStatus;
				if(storemenuStatus)
				{
					storemenuStatus.switchOffTutorialState();	
				}
			}
			
			break;
		case ButtonNames.ButtonName.BUYHEALTHKIT:

			int healthkitid = int.Parse(btn.gameObject.name[btn.gameObject.name.Length-1].ToString());
			
			UISprite sprite = btn.GetComponentInChildren<UISprite>();
			ParameterValues = new List<object>();
			// Kits follow the weapons in the one-based layout, minus one for a zero-based index:
			// with 5 weapons, kit 2 gives 2 + 5 - 1 = 6.
			ParameterValues.Add(healthkitid+WeaponController.weaponsCount-1);
			ParameterValues.Add(btn);
			ParameterValues.Add(sprite);
			ParameterValues.Add(1);			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYEQUIPMENT);
			StoreMenuStatus storemenuStatus1 = UnityEngine.Object.FindObjectOfType(typeof(StoreMenuStatus)) as StoreMenuStatus;
			if(storemenuStatus1)
			{
				storemenuStatus1.switchOffTutorialState();	
			}
			Debug.LogError("Reminder Remove Test Code");


				// Kit 1 equips the BASIC binocular and kit 2 the ADCANCE one. Other ids leave the
				// setting unchanged.
				if(healthkitid == 1)
				{

					UserPrefs.EquipedBinocolar = RadarController.BINOCOLAR_DEVICES.BASIC.GetHashCode();
				}
				else if(healthkitid == 2)
				{

					UserPrefs.EquipedBinocolar = RadarController.BINOCOLAR_DEVICES.ADCANCE.GetHashCode();
				}

			break;
		case ButtonNames.ButtonName.BUYSHIELD:
			
			UILabel buttonTextLable = btn.GetComponentInChildren<UILabel>();
			UISprite costSprite = btn.GetComponentInChildren<UISprite>();
			// Damage is parsed from the sibling named gun1Damage. That sibling must exist and hold
			// an integer even when the button does not read BUY.
			int shieldDamage = int.Parse(btn.transform.parent.Find("gun1Damage").gameObject.GetComponent<UILabel>().text);
			state = SingeltonBase<GameManager>.Instance.GetPreviousGameState();
			// Only a button that reads BUY starts a purchase.
			if(buttonTextLable.text == "BUY")
			{
			
				int shieldId = int.Parse(btn.gameObject.name[btn.gameObject.name.Length-1].ToString());
				
				ParameterValues = new List<object>();
				
				// With 5 weapons and 2 kits, shield 1 gives index 1 + 7 - 1 = 7.
				ParameterValues.Add(shieldId + (WeaponController.weaponsCount + WeaponController.healthKitCount) - 1);
				ParameterValues.Add(btn);
				ParameterValues.Add(costSprite);
				ParameterValues.Add(shieldDamage);
				
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYEQUIPMENT);

				Debug.LogError("Reminder Remove Test Code");

				// Shields 1 to 3 each set their own radar device. Other ids leave the setting
				// unchanged.
				if(shieldId == 1)
				{
					UserPrefs.EquipedRadar = RadarController.RADAR_DEVICES.BEEP_DISTANCE.GetHashCode();
				}
				else if(shieldId == 2)
				{
					UserPrefs.EquipedRadar = RadarController.RADAR_DEVICES.BEEP_DISTANCE_DIRECTION.GetHashCode();
				}
				else if(shieldId == 3)
				{
					UserPrefs.EquipedRadar = RadarController.RADAR_DEVICES.ADVANCE.GetHashCode();
				}
			}
				
			break;
		case ButtonNames.ButtonName.FREECASH:
				
			break;
			
		}
		
	}



	/// <summary>
	/// Returns to the previous game state with a click sound.
	/// </summary>
	public void BackActionListner()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
	}
	
	public void updateStatus() {
		GetComponent<StoreMenuStatus>().SetStatusOfWeapons();
	}

	public List<object> getValues() {
		return ParameterValues;
	}
}
