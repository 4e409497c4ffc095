/*
 * Handles the inventory and shop sub-screens. Gold and cash packages go straight to GameManager,
 * while items, shield upgrades or repairs and boosts use a two-step flow. A Buy click stores the
 * clicked tile's component in a field and shows either a confirm sub-screen or the out-of-cash
 * one. The matching Confirm call reads that field, charges the price, applies the effect,
 * refreshes the labels and saves PlayerDataController. It also keeps the four buttons for the
 * current mission's recommended gun in step with that gun's saved state and routes their clicks to
 * the weapon shop.
 */
using UnityEngine;
using SgLib;


public class InventoryManager : MonoBehaviour
{
	
	/// <summary>
	/// Members follow the boost ids stored on PlayerItemBoost; setBoostType maps each one to a
	/// single PlayerData flag.
	/// </summary>
	public enum BOOST_TYPES { INFINITE_BULLETS = 0, 
							  NO_RELOAD = 1,
							  AUTO_AIM = 2,
							  DOUBLE_CASH = 3,
							  FIFTY_DAMAGE = 4,
							  THIRTY_FIRE_RATE = 5};
	
	public UILabel gernadesBoostScreen;
	public UILabel HealthKitsBoostScreen;
	
	public UILabel gernadesInventoryScreen;
	public UILabel HealthKitsInventory;
	public MainMManager mainMManager;
	
	#region private variables
	/// <summary>
	/// These three fields hold the last clicked tile between a Buy call and its Confirm call; a new
	/// click overwrites them, and a Confirm does nothing while its field is null.
	/// </summary>
	[HideInInspector]
	public PlayerItemBoost playerItemBoost;
	[HideInInspector]
	public PlayerItem playerItem;
	[HideInInspector]
	public SheildItem sheildItem;
	
	
	public GameObject recommendedWeaponBuyBtn;
	public GameObject recommendedWeaponEquipBtn;
	public GameObject recommendedWeaponUpgradeBtn;
	public GameObject recommendedWeaponEquipedBtn;
	public WeaponShopManager weaponShopMenuManager;
	#endregion
	void OnEnable ()
	{
		// Runs on every enable, so the counts and the recommended gun buttons are current whenever
		// the screen reopens.
		refreshContents();
	}
	
	public void refreshContents()
	{	
		PlayerData data = SingeltonBase<PlayerDataController>.Instance.playerData;
		gernadesBoostScreen.text = gernadesInventoryScreen.text = data.getPlayerGernades ().ToString ();
		HealthKitsBoostScreen.text = HealthKitsInventory.text = data.getPlayerMedKits ().ToString ();
		updateGunBtnStatus();
		
	}
	
	#region Button Clicks

	/// <summary>
	/// BuyGold and BuyCash differ only in the analytics event text; both pass the tile's packageId
	/// to GameManager, and a tile without PlayerItemTypeStore does nothing, not even the click
	/// sound.
	/// </summary>
	public void BuyGold (GameObject go){
		
		PlayerItemTypeStore packageStore = go.GetComponent<PlayerItemTypeStore> ();
		if (packageStore) {	
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("PurchasesMenu:PurchaseSelected:Purchase:Gold:Package" + packageStore.packageId);
			SingeltonBase<GameManager>.Instance.PurchasePackage (packageStore.packageId);
		}
	}
	
	public void BuyCash (GameObject go){
		
		PlayerItemTypeStore packageStore = go.GetComponent<PlayerItemTypeStore> ();
		if (packageStore) {	
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("PurchasesMenu:PurchaseSelected:Purchase:Cash:Package" + packageStore.packageId);
			SingeltonBase<GameManager>.Instance.PurchasePackage (packageStore.packageId);
		}
	}
	
	
	public void BuyItem (GameObject go){
		
		// The field is replaced even when the tile has no PlayerItem, so a missing component falls
		// through to the out-of-cash screen and a later ConfirmItemBuy does nothing.
		playerItem = go.GetComponent<PlayerItem> ();
		
		if (playerItem && playerItem.itemPrice <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold ()) {
			//Opn the confirmation alert
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_ITEM.GetHashCode ());
		} else {
			
			// Items are priced in gold, so the shortfall flag is set to gold before the sub-screen
			// is shown.
			MainMManager.isOutOfGoldScenero = true;
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());
		}
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	
	
	public void UpgradeOrRepairSheildItem (GameObject go){
				
		sheildItem = go.GetComponent<SheildItem> ();
		
		// Upgrades are paid in gold and repairs in cash, so each branch checks its own balance
		// against the same price field.
		if (sheildItem && sheildItem.isUpgarde && sheildItem.price <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold ()) {
			//Opn the confirmation alert
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_SHEILD.GetHashCode ());
		} else if (sheildItem && !sheildItem.isUpgarde && sheildItem.price <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash ()) {
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_SHEILD.GetHashCode ());
		} else {
			
			// The flag records which currency ran short: true for a gold upgrade, false for a cash
			// repair.
			if (sheildItem.isUpgarde) {
				MainMManager.isOutOfGoldScenero = true;
			} else {
				MainMManager.isOutOfGoldScenero = false;
			}
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());
		}
		
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	public void ConfirmUpgradeOrRepair ()
	{
		if (sheildItem) {
			mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_SHEILD.GetHashCode ());
			
			// An upgrade raises the level and refills the shield to 20 per level, so level 2
			// becomes 3 with a value of 60; the price is passed to setPlayerGold negated.
			if (sheildItem.isUpgarde) {
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (-sheildItem.price);
				SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildLevel++;
				SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildValue = 20 * SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildLevel;
			} else {
				
				// A repair refills the shield to 20 times the current level without changing the
				// level, and charges cash instead of gold.
				SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildValue= 20 * SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildLevel;
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash (-sheildItem.price);
			}

			// The save runs last, after the tile and the header have been refreshed with the new
			// level, value and balance.
			sheildItem.refresh ();
			mainMManager.RefreshPlayerData ();
			SingeltonBase<PlayerDataController>.Instance.Save ();
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		}
	}
	
	public void ShowWeaponScreen ()
	{
		mainMManager.showWeaponScreen ();
	}
	
	
	
	public void BuyBoost (GameObject go){
		// The boost is stored for ConfirmBoostBuy and for the BoostConfirm popup.
		playerItemBoost = SingeltonBase<PlayerDataController>.Instance.playerItemBoost = go.GetComponent<PlayerItemBoost> ();
		
		if (playerItemBoost && playerItemBoost.itemPrice <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold ()) {
			//Opn the confirmation alert
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BOOST.GetHashCode ());
			
			
		} else {
			
			MainMManager.isOutOfGoldScenero = true;
			mainMManager.ShowSubScreen (MainMManager.SUB_SCREEN_NAMES.OUT_OF_CASH.GetHashCode ());
		}
		
		
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	public void ConfirmBoostBuy ()
	{
		if (playerItemBoost) {
			mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BOOST.GetHashCode ());
			// Gold is charged before the flag is set; the boost tile is then updated with its own
			// boostType.
			SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (-playerItemBoost.itemPrice);
			// The tile's enum has the same members in the same order as this class's.
			setBoostType ((BOOST_TYPES)playerItemBoost.boostType);
			playerItemBoost.setBoostType (playerItemBoost.boostType);
			mainMManager.RefreshPlayerData ();
			SingeltonBase<PlayerDataController>.Instance.Save ();
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		}
	}
	
	public void cancelBoostBuy ()
	{
		mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BOOST.GetHashCode ());
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	public void ConfirmItemBuy ()
	{
		if (playerItem) {
			mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_ITEM.GetHashCode ());
			// Grenades and med kits both cost gold; itemCount goes to the matching setter, and
			// refreshContents rewrites both labels before the header refresh and the save.
			if (playerItem.isGernadeItem) {
				
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (-playerItem.itemPrice);
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGernades (playerItem.itemCount);
				refreshContents ();
				mainMManager.RefreshPlayerData ();
				SingeltonBase<PlayerDataController>.Instance.Save ();
			} else {
				
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold (-playerItem.itemPrice);
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerMedKits (playerItem.itemCount);
				refreshContents ();
				mainMManager.RefreshPlayerData ();
				SingeltonBase<PlayerDataController>.Instance.Save ();
			}
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
		}
	}
	
	public void cancelItemBuy ()
	{
		mainMManager.hideSubScreen (MainMManager.SUB_SCREEN_NAMES.CONFIRM_BUY_ITEM.GetHashCode ());
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
	}
	
	#endregion Button Clicks
	
	#region Private functions
	
	/// <summary>
	/// This method only sets flags and clears none; a value outside the enum matches no case and
	/// changes nothing.
	/// </summary>
	private void setBoostType (InventoryManager.BOOST_TYPES id)
	{
		switch (id) {
		case InventoryManager.BOOST_TYPES.INFINITE_BULLETS:
			SingeltonBase<PlayerDataController>.Instance.playerData.isInfiniteBullets = true;
			break;
		case InventoryManager.BOOST_TYPES.NO_RELOAD:
			SingeltonBase<PlayerDataController>.Instance.playerData.isNoReload = true;
			break;
		case InventoryManager.BOOST_TYPES.AUTO_AIM:
			SingeltonBase<PlayerDataController>.Instance.playerData.isAutoAim = true;
			break;
		case InventoryManager.BOOST_TYPES.DOUBLE_CASH:
			SingeltonBase<PlayerDataController>.Instance.playerData.isDoubleCash = true;
			break;
		case InventoryManager.BOOST_TYPES.FIFTY_DAMAGE:
			SingeltonBase<PlayerDataController>.Instance.playerData.isfiftyPercentDamage = true;
			break;
		case InventoryManager.BOOST_TYPES.THIRTY_FIRE_RATE:
			SingeltonBase<PlayerDataController>.Instance.playerData.isFireRatethirty = true;
			break;
			
			
		}
		
	}
	
	public void updateGunBtnStatus(){
		// Missions are 1-based and GunsList is indexed by the recommended id minus 1, so
		// recommended id 3 on mission 1 reads mission[0] and GunsList[2].
		PlayerGunSerialized gun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]-1];
		// Each known state shows exactly one of the four buttons: LOCKED shows Buy, UNLOCKED shows
		// Equip, and EQUIPED shows Upgrade, or Equiped once gunLevel is 5. Any other state leaves
		// the buttons as they were.
		if(gun.gunState ==  PlayerDataController.GUN_STATE.LOCKED){
			recommendedWeaponBuyBtn.SetActive(true);
			recommendedWeaponEquipBtn.SetActive(false);
			recommendedWeaponUpgradeBtn.SetActive(false);
			recommendedWeaponEquipedBtn.SetActive(false);
		}else if(gun.gunState ==  PlayerDataController.GUN_STATE.UNLOCKED){
			recommendedWeaponBuyBtn.SetActive(false);
			recommendedWeaponEquipBtn.SetActive(true);
			recommendedWeaponUpgradeBtn.SetActive(false);
			recommendedWeaponEquipedBtn.SetActive(false);
		}else if(gun.gunState ==  PlayerDataController.GUN_STATE.EQUIPED){
			recommendedWeaponBuyBtn.SetActive(false);
			recommendedWeaponEquipBtn.SetActive(false);
			if(gun.gunLevel == 5){
				recommendedWeaponUpgradeBtn.SetActive(false);
				recommendedWeaponEquipedBtn.SetActive(true);
			}else{
				recommendedWeaponUpgradeBtn.SetActive(true);
				recommendedWeaponEquipedBtn.SetActive(false);
			}
		}
	}
	
	public void onClickRecommendedGunBtn(){
		PlayerGunSerialized gun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]-1];
		// A gun at level 5 takes no action here, so only the button refresh below runs.
		if(gun.gunLevel != 5){
			if(gun.gunState ==  PlayerDataController.GUN_STATE.UNLOCKED){
				mainMManager.showWeaponScreen();
				// getGunItemStats takes the 1-based id; the tile is selected before OnBuyWeapon or
				// OnUpgrade is called below, and an unlocked gun is only selected.
				GunItemStats gunItemStat = weaponShopMenuManager.getGunItemStats(MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]);
				weaponShopMenuManager.OnGunSelected(gunItemStat.gameObject);
			}else if(gun.gunState ==  PlayerDataController.GUN_STATE.LOCKED){
				mainMManager.showWeaponScreen();
				GunItemStats gunItemStat = weaponShopMenuManager.getGunItemStats(MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]);
				weaponShopMenuManager.OnGunSelected(gunItemStat.gameObject);
				weaponShopMenuManager.OnBuyWeapon();
			}else if(gun.gunState ==  PlayerDataController.GUN_STATE.EQUIPED){
				mainMManager.showWeaponScreen();
				GunItemStats gunItemStat = weaponShopMenuManager.getGunItemStats(MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]);
				weaponShopMenuManager.OnGunSelected(gunItemStat.gameObject);
				weaponShopMenuManager.OnUpgrade();
			}
		}
		// Refreshes the four buttons after the weapon screen calls, and also when the gun is
		// already at level 5.
		updateGunBtnStatus();
	}
	
	#endregion
	
	
	
	
}
