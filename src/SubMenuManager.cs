/*
 * Shows and removes menu screens as the game state changes. SwitchMenu receives the new state and
 * reads the previous one from GameManager.GetPreviousGameState, so GameManager must record the
 * transition before calling it. Full-screen states tell MenuManager to deregister the previous
 * state, then have DestoryPreviousMenu find that screen by tag and destroy it. Overlay states
 * (pause, settings, rate us and the like) only instantiate a prefab from Resources under
 * "Menus_/", leaving the screen beneath in place. STORE and BANKSCREEN do both: they remove the
 * previous screen and load their own.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SubMenuManager : SingeltonBase<SubMenuManager> {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each branch acts on currentGameState alone, while the removal branches look up the previous
	/// state again on every call.
	/// </summary>
	public void SwitchMenu(GameManager.GameState currentGameState)
	{
		Debug.Log("previous state "+SingeltonBase<GameManager>.Instance.GetPreviousGameState());
		Debug.Log("current state "+currentGameState);
		switch(currentGameState)
		{
		// MAINMENU, LEVELSELECTIONMENU and GAMEPLAY load nothing here; they only deregister and
		// destroy the previous screen, in that order.
		case GameManager.GameState.MAINMENU:
			SingeltonBase<MenuManager>.Instance.Deregister(SingeltonBase<GameManager>.Instance.GetPreviousGameState());

			DestoryPreviousMenu(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			break;
		case GameManager.GameState.LEVELSELECTIONMENU:
			SingeltonBase<MenuManager>.Instance.Deregister(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			DestoryPreviousMenu(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			break;
		case GameManager.GameState.LEVELCOMPLETE:
			// The success sound is triggered through ChangeState with a SoundState value before
			// the MissionComplete prefab loads; the previous screen stays.
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELSUCCESSSOUND);

			Instantiate(Resources.Load("Menus_/MissionComplete"));
			break;
		case GameManager.GameState.LEVELFAIL:
			// Any object already tagged MissionFailed is removed before a new failure screen is
			// loaded; here the screen is loaded first and the fail sound is triggered after it.
			GameObject LevelFailObj = GameObject.FindGameObjectWithTag("MissionFailed");
			if(LevelFailObj != null)
			{
				Destroy(LevelFailObj);
			}
			Instantiate(Resources.Load("Menus_/MissionFailed"));
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND);
			break;
		case GameManager.GameState.RATEUS:
			Instantiate(Resources.Load("Menus_/RateUsScreen"));
			break;
		case GameManager.GameState.SETTINGS:
		Instantiate(Resources.Load("Menus_/SettingsScreen"));
			break;
		case GameManager.GameState.BUYEQUIPMENT:
		Instantiate(Resources.Load("Menus_/BuyEquipmentScreen"));
			break;
		case GameManager.GameState.UNLOCKMISSION:
			Instantiate(Resources.Load("Menus_/UnlockMissionScreen"));
			break;
		case GameManager.GameState.THANKYOU:
			Instantiate(Resources.Load("Menus_/ThankYouScreen"));
			break;
		case GameManager.GameState.STORE:
			// STORE and BANKSCREEN replace the previous screen rather than stacking on it.
			SingeltonBase<MenuManager>.Instance.Deregister(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			DestoryPreviousMenu(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			Instantiate(Resources.Load("Menus_/StoreMenu"));
			break;
		case GameManager.GameState.BANKSCREEN:
			SingeltonBase<MenuManager>.Instance.Deregister(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			DestoryPreviousMenu(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			Instantiate(Resources.Load("Menus_/BankScreen"));
			break;
		case GameManager.GameState.GAMEPLAY:
			SingeltonBase<MenuManager>.Instance.Deregister(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			DestoryPreviousMenu(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			break;
		case GameManager.GameState.PAUSED:
			Instantiate(Resources.Load("Menus_/PauseScreen"));
			break;
		case GameManager.GameState.OUTOFCASH:
			Instantiate(Resources.Load("Menus_/OutOfCashScreen"));
			break;
		case GameManager.GameState.BUYWEAPON:
			Instantiate(Resources.Load("Menus_/BuyWeaponScreen"));
			break;
		// States without a case, such as REFILLENERGY or INVENTORYSCREEN, change nothing here.
		default:
			break;
		}
	}

	/// <summary>
	/// A coroutine, so it only runs when passed to StartCoroutine; WaitForSeconds counts scaled
	/// time, so with Time.timeScale at 0 the load would not happen.
	/// </summary>
	private IEnumerator delayedInstantiate(string resourceToLoad)
	{
		yield return new WaitForSeconds(3.5f);
		Instantiate(Resources.Load(resourceToLoad));
	}

	/// <summary>
	/// Maps a state to the tag of its screen object and destroys the first active object carrying
	/// that tag; FindGameObjectWithTag returns null when none exists, and the check then skips the
	/// call. Destroy takes effect at the end of the frame. A state with no case, including
	/// GAMEPLAY, destroys nothing.
	/// </summary>
	public void DestoryPreviousMenu(GameManager.GameState previousGameState)
	{
		Debug.Log("previous state "+previousGameState);
		switch (previousGameState) {
		case GameManager.GameState.LEVELCOMPLETE:
			GameObject missionCompleteObj = GameObject.FindGameObjectWithTag("MissionComplete");
			if(missionCompleteObj != null)
			{
				Destroy(missionCompleteObj);
			}
			break;
		case GameManager.GameState.MAINMENU:
			GameObject mainMenuObj = GameObject.FindGameObjectWithTag("MainMenu");
			if(mainMenuObj != null)
			{
				Destroy(mainMenuObj);
			}
			break;
		case GameManager.GameState.LEVELSELECTIONMENU:
			GameObject missionsScreenObj = GameObject.FindGameObjectWithTag("MissionsScreen");
			if(missionsScreenObj != null)
			{
				Destroy(missionsScreenObj);
			}
			break;
		case GameManager.GameState.RATEUS:
			GameObject rateUsObj = GameObject.FindGameObjectWithTag("RateUs");
			if(rateUsObj != null)
			{
				Destroy(rateUsObj);
			}
			break;
		case GameManager.GameState.SETTINGS:
		GameObject settingsObj = GameObject.FindGameObjectWithTag("settings");
			if(settingsObj != null)
			{
				Destroy(settingsObj);
			}
			break;
		case GameManager.GameState.REFILLENERGY:
			GameObject refillEnergyObj = GameObject.FindGameObjectWithTag("RefillEnergy");
			if(refillEnergyObj != null)
			{
				Destroy(refillEnergyObj);
			}
			break;
		case GameManager.GameState.THANKYOU:
			GameObject thankYouScreenObj = GameObject.FindGameObjectWithTag("ThankyouScreen");
			if(thankYouScreenObj != null)
			{
				Destroy(thankYouScreenObj);
			}
			break;
		case GameManager.GameState.STORE:
			GameObject StoreObj = GameObject.FindGameObjectWithTag("Store");
			if(StoreObj != null)
			{
				Destroy(StoreObj);
			}
			break;
		case GameManager.GameState.BANKSCREEN:
			// BANKSCREEN is matched to the "StoreMenu" tag, while STORE uses "Store".
			GameObject StoreMenuObj = GameObject.FindGameObjectWithTag("StoreMenu");
			if(StoreMenuObj != null)
			{
				Destroy(StoreMenuObj);
			}
			break;
		case GameManager.GameState.INVENTORYSCREEN:
			GameObject InventoryScreenObj = GameObject.FindGameObjectWithTag("InventoryScreen");
			if(InventoryScreenObj != null)
			{
				Destroy(InventoryScreenObj);
			}
			break;
		case GameManager.GameState.PAUSED:
			GameObject pausedObj = GameObject.FindGameObjectWithTag("Paused");
			if(pausedObj != null)
			{
				Destroy(pausedObj);
			}
			break;
		case GameManager.GameState.UNLOCKMISSION:
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Turns on the UITexture of the object tagged SubMenuBackground and moves it to z = 0, keeping
	/// its x and y; nothing happens if no such object is active.
	/// </summary>
	public void EnableBackground()
	{
		GameObject background = GameObject.FindGameObjectWithTag("SubMenuBackground");
		if(background!=null)
		{
			background.GetComponent<UITexture>().enabled = true;
			background.transform.position = new Vector3(background.transform.position.x,background.transform.position.y,0);
		}
	}

}
