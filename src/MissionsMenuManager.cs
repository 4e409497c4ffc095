/*
 * Handles the mission selection screen's buttons, which act only while the game is in
 * LEVELSELECTIONMENU. PLAY activates the first selected weapon, then moves to unlocking or
 * loading. BUYGUN looks up the clicked mission's recommended item and treats it as a weapon,
 * health kit or shield by its id range; it then either equips it or stores purchase data and
 * changes state. That data is read back through getValues. Each frame, Update refreshes the arrow
 * buttons and starts the slide animation once whenever the completion flag is set.
 */
using System.Collections.Generic; 
using UnityEngine;
using System.Collections;

public class MissionsMenuManager : IMenuManager {

	public GameObject MissionScreenPanel;
	public GameObject backwardButton;
	public GameObject forwardButton;

	// when purchase menu is opening from finn mission screen
	public static bool isMissionScreenBuy;


	/// <summary>
	/// Holds the previous game state, captured only when a shield is clicked.
	/// </summary>
	public static GameManager.GameState state;
	/// <summary>
	/// Rebuilt on each purchase click. A weapon purchase holds only the one-based id. An equipment
	/// purchase holds a zero-based index, the button, its cost sprite, and then 1 for a kit or the
	/// shield's damage.
	/// </summary>
	public List<object> ParameterValues;
    public static bool refillEnergy = false;

	void Start () {

		Time.timeScale = 1;
		isMissionScreenBuy = false;
		sendReferenceToMenuManager();
	}

	/// <summary>
	/// The flag is cleared right after the coroutine starts, so the animation runs once each time
	/// the flag is set.
	/// </summary>
	void Update () {
		disableFirstLastButton();
		if(UserPrefs.animateMissionScreen)
		{
			StartCoroutine(AnimateToNextMissionAfterMissionComplete());
			UserPrefs.animateMissionScreen = false;
			UserPrefs.isMissionCompleted = false;
		}
	}

	void sendReferenceToMenuManager()
	{
		SingeltonBase<MenuManager>.Instance.register(MenuManagerEnums.MenuManager.MissionsMenuManager,gameObject);
	}
	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELSELECTIONMENU)
		{

			switch(btnName)
			{
				
			case ButtonNames.ButtonName.HOME:
				
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);

				
				break;
				
			case ButtonNames.ButtonName.ADDCASH:
				
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BANKSCREEN);
				break;
			case ButtonNames.ButtonName.MOVEBACKWARD:
				
				SlideLeft();
				break;
				
			case ButtonNames.ButtonName.MOVEFORWARD:
				
				SlideRight();
			
				break;
			case ButtonNames.ButtonName.PLAY:
				// selectedWeapons holds one-based ids and weaponsList is zero-based: id 3 gives
				// currentWeaponId 2 and activates only index 2.
				WeaponController.currentWeaponId = UserPrefs.selectedWeapons[0]-1;
				for ( int i = 0; i < WeaponController.weaponsList.Length; i++ ) {
					if(i+1 == UserPrefs.selectedWeapons[0])
					WeaponController.weaponsList[i].Active = true;
					else 
					WeaponController.weaponsList[i].Active = false;
				}
				
				// A locked mission asks to be unlocked; an unlocked one starts loading.
				if(!MainScreenStatus.LevelIsUnlocked(UserPrefs.currentMissionNo,UserPrefs.currentEnvironmentNo))
				{
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.UNLOCKMISSION);
				}
				else
				{
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
				}


				break;
			case ButtonNames.ButtonName.STORE:

						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.STORE);

				break;

			case ButtonNames.ButtonName.BUYGUN:
					
					// A button that reads EQUIPPED does nothing.
					if((btn.transform.GetComponentInChildren<UILabel>().text == "EQUIPPED"))
					{
						return;	
					}
			

					isMissionScreenBuy = true;
					// The characters from position 7 onward of the button's great-grandparent's
					// name are parsed as the mission number. A name with seven leading characters
					// then 4 gives mission 4, which is array index 3.
					int missionid = int.Parse(btn.transform.parent.parent.parent.name.Substring(7));
					int recommendedItemId =  MissionManager.mission[missionid - 1].recommendedItems[UserPrefs.currentEnvironmentNo];
					
					// Item ids are one-based and laid out in ranges: weapons, then health kits,
					// then shields. With 5 weapons and 2 kits, ids 1-5 are weapons, 6-7 are kits
					// and 8 onward are shields.
					if(recommendedItemId <= WeaponController.weaponsCount)
					{
						// A weapon that is neither unlocked nor selected goes to purchase.
						// Otherwise it becomes the selected weapon and the gun statuses refresh.
						if(!WeaponController.IsWeaponUnlocked(recommendedItemId) && !WeaponController.IsWeaponSelected(recommendedItemId))
						{
							
							ParameterValues = new List<object>();
							ParameterValues.Add(recommendedItemId);
							SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYWEAPON);
						}
						else 
						{
							UserPrefs.selectedWeapons[0] = recommendedItemId;
							UserPrefs.Save();	
							GetComponent<MainScreenStatus>().SetGunsStatus();
						}
					}
					else if(recommendedItemId <= WeaponController.weaponsCount + WeaponController.healthKitCount)
					{
						UISprite costSprite = btn.GetComponentInChildren<UISprite>();
						
						ParameterValues = new List<object>();
						ParameterValues.Add(recommendedItemId - 1);
						ParameterValues.Add(btn);	
						ParameterValues.Add(costSprite);
						ParameterValues.Add(1);
						
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYEQUIPMENT);
					}
					else 
					{
						UISprite costSprite = btn.GetComponentInChildren<UISprite>();
						// Shields index itemsList at id - 1, so that entry must be a Shield for
						// its damage to be read.
						Shield shield = WeaponController.itemsList[recommendedItemId-1] as Shield;
						int damage = shield.Damage;
						state = SingeltonBase<GameManager>.Instance.GetPreviousGameState();
						
						ParameterValues = new List<object>();
						
						ParameterValues.Add(recommendedItemId - 1);
						ParameterValues.Add(btn);
						ParameterValues.Add(costSprite);
						ParameterValues.Add(damage);
						
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYEQUIPMENT);
					}
								
				break;
				
			case ButtonNames.ButtonName.FREECASH:
				
				break;
				
			}
		}
	}


	public void BackActionListner()
	{
	}



	public void SlideRight()
	{
	}
	
	
	public void SlideLeft()
	{
	}
	
	IEnumerator AnimateToNextMissionAfterMissionComplete()
	{
		yield return new WaitForSeconds(1.5f);
		SlideRight();
		iTween.MoveFrom(MissionScreenPanel,iTween.Hash("x", -1f, "time", 0.8f));
	}
	
	/// <summary>
	/// Hides the forward arrow on the environment's last mission and the backward arrow on mission
	/// 1. With a single mission, both are hidden.
	/// </summary>
	public void disableFirstLastButton()
	{
		if(UserPrefs.currentMissionNo == UserPrefs.totalMissions[UserPrefs.currentEnvironmentNo])
		{
			forwardButton.SetActive(false);
		}
		else 
		{
			forwardButton.SetActive(true);
		}
		if(UserPrefs.currentMissionNo == 1)
		{
			backwardButton.SetActive(false);
		}
		else 
		{
			backwardButton.SetActive(true);
		}
	}

	public void updateStatus() {
		GetComponent<MainScreenStatus>().SetGunsStatus();
	}

	public List<object> getValues() {
		return ParameterValues;
	}
}
