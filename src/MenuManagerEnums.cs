/*
 * Names the game's menu and screen managers as one enum, nested in a MonoBehaviour whose Start and
 * Update are empty.
 */
using UnityEngine;

public class MenuManagerEnums : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// No explicit values, so each member's number is its position, from 0 for HudMenuManager to 28
	/// for LevelSelectionMenuManager; inserting or reordering shifts every later number.
	/// </summary>
	public enum MenuManager
	{
		HudMenuManager,
		MainMenuManager,
		StoreMenuManager,
		BankMenuManager,
		MissionsMenuManager,
		UnlockMissionMenuManager,
		BuyWeaponMenuManager,
		BuyEquipmentMenuManager,
		RateUsMenuManager,
		MissionFailMenuManager,
		MissionCompleteMenuManager,
		MissionStartMenuManager,
		OutOfCashMenuManager,
		SettingsMenuManager,
		ThankyouMenuManager,
		PauseMenuManager,
		BuyPackageMenuManager,
		BuyCashMenuManager,
		RewardedVideoManager,
		EnvironmentsMenuManager,
		ReviveMenuManager,
		QueryInventroyMenuManager,
		GameCompleteMenuManager,
		EpisodeUnlockMenuManager,
		UnlockAllEpisodesMenuManager,
		GunShopMenuManager ,
		GamePlayManager,
		InventroyMenuManager,
		LevelSelectionMenuManager


	}
}
