/*
 * Handles the weapon shop's buttons: selecting a gun, equipping it, buying ammunition, and buying
 * or upgrading a gun through a confirmation sub-screen. The selected gun is held in playerItem,
 * and each action reads its saved record at GunsList[gunId - 1], so gun ids start at 1. Buy and
 * upgrade requests only check the price and open the confirm screen; ConfirmBuyOrUpGrade then
 * spends the money and changes the record, with isBuyByCash on the selected item carrying the
 * chosen currency between the two calls. After each change the data is saved and the stats panel
 * and item views are redrawn.
 */
using UnityEngine;

public class WeaponShopManager : MonoBehaviour {
	public WeaponScreenStatsController weaponScreenStatsController;
	public MainMManager mainMManager;
	/// <summary>
	/// The selected gun item; most action methods do nothing while it is null.
	/// </summary>
	public GunItemStats playerItem;
	/// <summary>
	/// Cash price of one ammunition purchase; static and public, so a change applies to every
	/// instance.
	/// </summary>
	public static int BULLETS_CAST = 15;
	/// <summary>
	/// Bullets added per purchase, e.g. 15 cash buys 30 bullets.
	/// </summary>
	public static int BULLETS_UP_VALUE = 30;


	void Awake()
	{
		// gunsStateList is static and outlives this object, so entries left from earlier are
		// cleared here; a null list stays null.
		if(GunItemStats.gunsStateList != null)
			GunItemStats.gunsStateList.Clear ();
	}
	
	public void OnGunSelected(GameObject  go)
	{
		GunItemStats gun = go.GetComponent<GunItemStats>();
		// Tapping the gun that is already selected returns early, with no sound or redraw.
		if(playerItem && gun && gun.gunId == playerItem.gunId)
		{
			return;
		}
		SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		// Assigned before the null check, so a GameObject without GunItemStats clears the
		// selection.
		playerItem=gun;
		if (playerItem) {
			
			weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1]);
			
			for (int i = 0; i < GunItemStats.gunsStateList.Count; i++) {
				// Passes the selected id to every listed item so each can set its own selection
				// panel.
				GunItemStats.gunsStateList [i].setSelectedPanel (playerItem.gunId);
			}
		}
		
	}
	
	public void OnEquipe()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			
			
			PlayerData playerData=SingeltonBase<PlayerDataController>.Instance.playerData;
			
			// check if any gun was already equiped change its state to just unlock first
			for (int i=0;i<playerData.GunsList.Length;i++) {
				
				if (playerData.GunsList [i].gunState == PlayerDataController.GUN_STATE.EQUIPED) {
					
					playerData.GunsList [i].gunState = PlayerDataController.GUN_STATE.UNLOCKED;
					
				}
				
			}
			
			
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
		
			// Only an unlocked gun is switched to EQUIPED; a locked one keeps its state.
			if (playerGun.gunState==PlayerDataController.GUN_STATE.UNLOCKED) {
			
				playerGun.gunState=PlayerDataController.GUN_STATE.EQUIPED;
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Equipped");
			
			}
			
			weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList [playerItem.gunId - 1]);
			SingeltonBase<PlayerDataController>.Instance.Save();
			playerItem.refreshContents();
			// Redraws every item because the previously equipped gun changed state too.
			refreshAllWeaponStats();
			
		}
	}
	
	
	/// <summary>
	/// Counts the guns in GunsList whose state is EQUIPED.
	/// </summary>
	int getequipedGunsCount(){
		
		int count=0;
		
		PlayerData playerData=SingeltonBase<PlayerDataController>.Instance.playerData;
		
		for (int i=0;i<playerData.GunsList.Length;i++) {
			
			if (playerData.GunsList [i].gunState == PlayerDataController.GUN_STATE.EQUIPED) {
				
				count=count+1;
				
			}
			
		}
		
		
		return count;
		
	}
	
	/// <summary>
	/// Only compares the upgrade price with gold and opens the confirmation; the gold is spent in
	/// ConfirmBuyOrUpGrade.
	/// </summary>
	public void OnUpgrade()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
		
			int buyVal=weaponScreenStatsController.getGunUpgradePrice(playerGun);
			
			
			// An equal amount is enough, e.g. a price of 500 with 500 gold opens the confirmation.
			if (buyVal <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold()) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Upgrade");

				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON.GetHashCode ());

				
			} else {

				// Tells the out-of-cash screen which currency ran short: true for gold, false for
				// cash.
				MainMManager.isOutOfGoldScenero = true;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());

				
			}
		}
		
		
	}
	/// <summary>
	/// Buys bullets with cash
	/// </summary>
	public void BuyBullets()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
			
			
			// No confirmation here: cash is taken at once by passing the negative price to
			// setPlayerCash.
			if (BULLETS_CAST <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash()) {
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash (-BULLETS_CAST);
				playerGun.totalBullets+=BULLETS_UP_VALUE;
				mainMManager.PlayerBulletsCase(BULLETS_CAST);
				SingeltonBase<PlayerDataController>.Instance.Save ();
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:Bullets:Buy");
				
				
				weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList [playerItem.gunId - 1]);
				
			} else {
				
				MainMManager.isOutOfGoldScenero = false;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());
				
				
			}
		}
		
	}

	
	
	/// <summary>
	/// A gold purchase is priced with getGunUpgradePrice, the same price as an upgrade, and sets
	/// isBuyByCash false so the confirmation charges gold.
	/// </summary>
	public void OnBuyWeapon()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
			
			int buyVal=weaponScreenStatsController.getGunUpgradePrice(playerGun);
			
			
			if (buyVal <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold()) {
				playerItem.isBuyByCash=false;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON.GetHashCode ());
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Buy");
				
				
			} else {
				MainMManager.isOutOfGoldScenero = true;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());

				
				
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Cash purchase: checks getGunCashPrice against cash and sets isBuyByCash true so
	/// ConfirmBuyOrUpGrade charges cash.
	/// </summary>
	public void OnBuybyCashWeapon()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
			
			int buyVal=weaponScreenStatsController.getGunCashPrice(playerGun);
			
			
			if (buyVal <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash()) {
				playerItem.isBuyByCash=true;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON.GetHashCode ());
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Buy");
				
				
				
				
			} else {
				MainMManager.isOutOfGoldScenero = false;
				mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());

				
				
			}
		}
		
	}

	/// <summary>
	/// Sets the flag read by ConfirmBuyOrUpGrade: while it is true, that method neither hides the
	/// confirm screen nor charges gold for an upgrade. The flag is not reset here.
	/// </summary>
	public void UpgradeFree(){
		UserPrefs.isUpgradeAd = true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo ();

	}
	
	public void ConfirmBuyOrUpGrade()
	{
		
		if (playerItem) {
			SingeltonBase<GameManager> .Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			if (!UserPrefs.isUpgradeAd) {
				mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON.GetHashCode ());
			}
			
			
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
		
			// A locked gun is bought; any other state means an upgrade.
			if (playerGun.gunState==PlayerDataController.GUN_STATE.LOCKED) {
				
				if(playerItem.isBuyByCash)
				{
					SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash( -weaponScreenStatsController.getGunCashPrice(playerGun));
					playerGun.gunState=PlayerDataController.GUN_STATE.UNLOCKED;
				}else
				{
					SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold( -weaponScreenStatsController.getGunUpgradePrice(playerGun));
					playerGun.gunState=PlayerDataController.GUN_STATE.UNLOCKED;
				}
				
				
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Buy:Yes");

				
			} else {
				
				
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Upgrade:Yes");

				
				if (!UserPrefs.isUpgradeAd) {
					SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold( -weaponScreenStatsController.getGunUpgradePrice(playerGun));
				}
				// Each stat moves by a percentage of its own current value for the current
				// gunLevel: capacity and damage grow, fireRate, accuracy and reloadTime shrink.
				// From level 5 on, getUpgradeValue returns 0, so the stats stay put while gunLevel
				// still rises.
				playerGun.capicty+=getUpgradeValue(playerGun,playerGun.capicty);
				playerGun.damage+=getUpgradeValue(playerGun,playerGun.damage);
				playerGun.fireRate-=getUpgradeValue(playerGun,playerGun.fireRate);
				playerGun.accuracy-=getUpgradeValue(playerGun,playerGun.accuracy);
				playerGun.reloadTime-=getUpgradeValue(playerGun,playerGun.reloadTime);
				// Raised after the stats, so this upgrade uses the old level's rate.
				playerGun.gunLevel+=1;
				
			}
			
			mainMManager.RefreshPlayerData ();
			// Saved after every change, so the payment and the new gun state are written together.
			SingeltonBase<PlayerDataController>.Instance.Save();
			
			weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList [playerItem.gunId - 1]);
			playerItem.refreshContents();
			
		}
		
	}
	
	/// <summary>
	/// Hides the confirm screen even with no selection, then logs a declined buy or a declined
	/// upgrade depending on whether the gun is still locked.
	/// </summary>
	public void cancelBuyOrUpGrade()
	{
		
		mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_WEAPON.GetHashCode ());
		
		if (playerItem) {
			PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1];
		
			
			if (playerGun.gunState==PlayerDataController.GUN_STATE.LOCKED) {
				
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Buy:No");
				
				
			} else {
				
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("WeaponSelectionMenu:"+playerGun.name+":Upgrade:NO");
				
				
			}
			
			
		}
		
		
	}
	
	/// <summary>
	/// Integer share of Value for gunLevel 0 to 4: 5, 10, 15, 25 or 40 percent, otherwise 0. It
	/// multiplies before dividing, so Value 30 at level 0 gives 150/100 = 1, while Value 19 gives
	/// 95/100 = 0.
	/// </summary>
	int getUpgradeValue(PlayerGunSerialized playerGun,int Value){
		
		int increase=0;
		
		if (playerGun.gunLevel==0) {
			increase= Value*5/100;
		}else if (playerGun.gunLevel==1) {
			increase =Value*10/100;
		}else if (playerGun.gunLevel==2) {
			increase= Value*15/100;
		}else if (playerGun.gunLevel==3) {
			increase= Value*25/100;
		}else if (playerGun.gunLevel==4) {
			increase=Value*40/100;
		}
		
		return increase;
		
	}
	
	/// <summary>
	/// Float version for fireRate, accuracy and reloadTime, with the same rates and no truncation,
	/// e.g. reloadTime 2.0 at level 1 drops by 0.2 to 1.8.
	/// </summary>
	float getUpgradeValue(PlayerGunSerialized playerGun,float Value){
		
		float increase=0;
		
		if (playerGun.gunLevel==0) {
			increase= Value*5f/100f;
		}else if (playerGun.gunLevel==1) {
			increase =Value*10f/100f;
		}else if (playerGun.gunLevel==2) {
			increase= Value*15f/100f;
		}else if (playerGun.gunLevel==3) {
			increase= Value*25f/100f;
		}else if (playerGun.gunLevel==4) {
			increase=Value*40f/100f;
		}
		
		return increase;
		
	}
	
	/// <summary>
	/// Redraws every listed item, then the stats panel if a gun is selected.
	/// </summary>
	public void refreshAllWeaponStats()
	{
		
		for (int i = 0; i < GunItemStats.gunsStateList.Count; i++) {
			GunItemStats.gunsStateList [i].refreshContents ();
		}
		
		
		if (playerItem) {
			weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId-1]);
		}
		
	}
	
	/// <summary>
	/// Searches gunsStateList in order by gunId and returns the first match, or null if there is
	/// none.
	/// </summary>
	public GunItemStats getGunItemStats(int id)
	{
		
		for (int i = 0; i < GunItemStats.gunsStateList.Count; i++) {
			
			if(id==GunItemStats.gunsStateList [i].gunId)
				return GunItemStats.gunsStateList [i];
		}
		
		return null;
	}
	
}
