/*
 * Drives the inventory screen shown before a mission: it shows the right action button for the
 * current mission's recommended gun, starts the level, and leads into the boost and item purchase
 * popups. BuyBoost and BuyItem store the chosen component in PlayerDataController. They open a
 * confirm popup when the player's gold covers the price, and the out-of-cash state otherwise;
 * ConfirmItemBuy then charges and adds the item. Mission numbers and gun ids are both 1-based, so
 * each is shifted down by one before indexing.
 */
using UnityEngine;

public class InventoryMenuManager : MonoBehaviour {

	public enum BOOST_TYPES {INFINITE_BULLETS, NO_RELOAD, AUTO_AIM, DOUBLE_CASH, FIFTY_DAMAGE,THIRTY_FIRE_RATE};
	public PlayerAwardsController playerAwardsCont;
	public GameObject recommendedWeaponBuyBtn;
	public GameObject recommendedWeaponEquipBtn;
	public GameObject recommendedWeaponUpgradeBtn;
	public GameObject recommendedWeaponEquipedBtn;

	/// <summary>
	/// The recommended gun is rechecked every time the screen is enabled, so its button reflects
	/// any change made since the screen was last shown.
	/// </summary>
	void OnEnable(){
		updateGunBtnStatus();
	} 

	void Start () {
		sendReferenceToMenuManager();
	}
	
	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);
	}
	/// <summary>
	/// Shows exactly one of the four buttons for a LOCKED, UNLOCKED or EQUIPED gun. For any other
	/// state the buttons stay as they were.
	/// </summary>
	public void updateGunBtnStatus(){
		// For mission 3 whose first recommended item is 4, this reads MissionManager.mission[2]
		// and GunsList[3].
		PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]-1];
		
		if(playerGun.gunState==PlayerDataController.GUN_STATE.LOCKED) 
		{
			recommendedWeaponBuyBtn.SetActive(true);
			recommendedWeaponEquipBtn.SetActive(false);
			recommendedWeaponUpgradeBtn.SetActive(false);
			recommendedWeaponEquipedBtn.SetActive(false);
			
		}else if(playerGun.gunState==PlayerDataController.GUN_STATE.UNLOCKED)
		{
			
			recommendedWeaponBuyBtn.SetActive(false);
			recommendedWeaponEquipBtn.SetActive(true);
			recommendedWeaponUpgradeBtn.SetActive(false);
			recommendedWeaponEquipedBtn.SetActive(false);
			
		}else if(playerGun.gunState==PlayerDataController.GUN_STATE.EQUIPED)
		{
			recommendedWeaponBuyBtn.SetActive(false);
			recommendedWeaponEquipBtn.SetActive(false);
			
			// At level 5 the equipped badge replaces the Upgrade button; onClickRecommendedGunBtn
			// also does nothing at that level.
			if(playerGun.gunLevel==5){
				recommendedWeaponUpgradeBtn.SetActive(false);
				recommendedWeaponEquipedBtn.SetActive(true);
			}else{
				recommendedWeaponUpgradeBtn.SetActive(true);
				recommendedWeaponEquipedBtn.SetActive(false);
			}
		}
	}

	public void playLevel(){
		SingeltonBase<AdsManager>.Instance.isLevelStart=true;
		// Clearing isPreviousGamePlay makes LoadingLevelScript load the gameplay scene and enter
		// GAMEPLAY, rather than heading back to level selection.
		UserPrefs.isPreviousGamePlay=false;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOADING);
		// The tutorial is closed once the player accepts a mission in it or starts any mission
		// after the first. The state is stored as an int in playerData and saved right away.
		if(TutorialController.instance.currentState == TutorialController.TutorialState.MISSION_ACCEPT || UserPrefs.currentMissionNo > 1){
			TutorialController.instance.currentState = TutorialController.TutorialState.DONE;
			SingeltonBase<PlayerDataController>.Instance.playerData.tutorialState =(int)TutorialController.TutorialState.DONE;
			SingeltonBase<PlayerDataController>.Instance.Save();
		}
	}

	public void freeGold(){
		UserPrefs.isRewardedAd=true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
	}

	public void GoBack(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELSELECTIONMENU);
	}
	
	public void ShowWeaponScreen(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.WEAPONSCREEN);
	}
	
	public void BuyBoost(GameObject go){
		// The component is stored even when the purchase is refused, and BoostConfirm reads it
		// from here. A price equal to the gold balance is allowed, e.g. 100 gold buys a 100-gold
		// boost. An object without a PlayerItemBoost counts as unaffordable.
		SingeltonBase<PlayerDataController>.Instance.playerItemBoost=go.GetComponent<PlayerItemBoost>();
		if(SingeltonBase<PlayerDataController>.Instance.playerItemBoost && SingeltonBase<PlayerDataController>.Instance.playerItemBoost.itemPrice<=SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold()){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYBOOST);
		}else{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.OUTOFCASH);
		}
	}
	
	public void BuyItem(GameObject go){
		
		SingeltonBase<PlayerDataController>.Instance.playerItem=go.GetComponent<PlayerItem>();
		// Follows the same rule as BuyBoost: a missing PlayerItem or a price above the gold
		// balance leads to OUTOFCASH.
		if(SingeltonBase<PlayerDataController>.Instance.playerItem && SingeltonBase<PlayerDataController>.Instance.playerItem.itemPrice<=SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold()){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.BUYITEM);

		}
		else
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.OUTOFCASH);

		}
	}
	
	/// <summary>
	/// The BuyItemConfirm popup's yes: as BoostConfirm.ConfirmBoostBuy, for the item BuyItem stored;
	/// it adds itemCount grenades or med-kits as InventoryManager.ConfirmItemBuy does.
	/// </summary>
	public void ConfirmItemBuy(){
		PlayerItem item=SingeltonBase<PlayerDataController>.Instance.playerItem;
		if(item){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(-item.itemPrice);
			if(item.isGernadeItem)
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGernades(item.itemCount);
			else
				SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerMedKits(item.itemCount);
			SingeltonBase<MenuManager>.Instance.RefreshPlayerData(GameManager.GameState.INVENTORYSCREEN);
			SingeltonBase<PlayerDataController>.Instance.Save();
		}
	}
	
	/// <summary>
	/// At gun level 5 the click does nothing; below that level, every listed gun state opens the
	/// weapon screen.
	/// </summary>
	public void onClickRecommendedGunBtn(){

		PlayerGunSerialized playerGun=SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0]-1];
		
		if(playerGun.gunLevel!=5){
			if(playerGun.gunState==PlayerDataController.GUN_STATE.UNLOCKED)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.WEAPONSCREEN);
			}
			else if(playerGun.gunState==PlayerDataController.GUN_STATE.LOCKED) 
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.WEAPONSCREEN);
			}else if(playerGun.gunState==PlayerDataController.GUN_STATE.EQUIPED)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.WEAPONSCREEN);
			}
		}
	}
}
