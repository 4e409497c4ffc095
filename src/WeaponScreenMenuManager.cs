/*
 * Runs the weapon screen: it tracks the selected gun, refreshes the stats panel and every gun
 * item, and handles equip, buy and upgrade. OnBuyWeapon and OnUpgrade only check the price against
 * gold and open the BUYWEAPON popup. ConfirmBuyOrUpGrade, the popup's yes, then charges, unlocks
 * or upgrades the gun, and saves. The selected GunItemStats is held both here in playerItem and in
 * PlayerDataController.gunItem, and gun ids are 1-based, so a gun's record is GunsList[gunId - 1].
 */
using UnityEngine;

public class WeaponScreenMenuManager : MonoBehaviour {

    public static int BULLETS_CAST = 15;
    public static int BULLETS_UP_VALUE = 30;
    public GunItemStats playerItem;
    public WeaponScreenStatsController weaponScreenStatsController;
    public PlayerAwardsController playerAwardsCont;


	/// <summary>
	/// Copies the inspector-assigned starting selection into PlayerDataController.gunItem, so both
	/// references agree from the start.
	/// </summary>
	void Start () {
		sendReferenceToMenuManager();
		SingeltonBase<PlayerDataController>.Instance.gunItem=playerItem;
		
	}
	
	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);
	}

	/// <summary>
	/// The static gunsStateList outlives this object, so it is emptied each time this screen wakes.
	/// </summary>
	void Awake()
	{
		if(GunItemStats.gunsStateList!=null)
		{
			GunItemStats.gunsStateList.Clear();
		}

	}
   
    /// <summary>
    /// Returns the stat increase for the gun's current level: 5, 10, 15, 25 and 40 percent for
    /// levels 0 to 4, and 0 for any other level. This overload uses integer division, so 30 at
    /// level 0 gives 150 / 100 = 1.
    /// </summary>
    private int getUpgradeValue(PlayerGunSerialized playerGun, int Value)
    {
        int increase = 0;
        if (playerGun.gunLevel == 0)
        {
            increase = (Value * 5) / 100;

        }
        else if (playerGun.gunLevel == 1)
        {
            increase = (Value * 10) / 100;

        }
        else if (playerGun.gunLevel == 2)
        {
            increase = (Value * 15) / 100;

        }
        else if (playerGun.gunLevel == 3)
        {
            increase = (Value * 25) / 100;

        }
        else if (playerGun.gunLevel == 4)
        {
            increase = (Value * 40) / 100;

        }
        return increase;
    }

    /// <summary>
    /// Uses the same percentages in floating point, so 30 at level 0 gives 1.5 with nothing
    /// dropped.
    /// </summary>
    private float getUpgradeValue(PlayerGunSerialized playerGun, float Value)
    {
        float increase = 0;
        if (playerGun.gunLevel == 0)
        {
            increase = (Value * 5) / 100;

        }
        else if (playerGun.gunLevel == 1)
        {
            increase = (Value * 10) / 100;

        }
        else if (playerGun.gunLevel == 2)
        {
            increase = (Value * 15) / 100;

        }
        else if (playerGun.gunLevel == 3)
        {
            increase = (Value * 25) / 100;

        }
        else if (playerGun.gunLevel == 4)
        {
            increase = (Value * 40) / 100;

        }
        return increase;
    }
    
    /// <summary>
    /// Refreshes every registered gun item, then the stats panel for the selected gun if one is
    /// set.
    /// </summary>
    public void refreshAllWeaponStats(){
		for (int i=0; i<GunItemStats.gunsStateList.Count; i++) {
			GunItemStats.gunsStateList[i].refreshContents();
		}
        if (playerItem)
        {
            weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1]);
        }
	}
	
	/// <summary>
	/// Searches gunsStateList linearly by gunId and returns null when no item has that id.
	/// </summary>
	public GunItemStats getGunItemStats(int id){
		for (int i = 0; i < GunItemStats.gunsStateList.Count; i++) {
			if(id==GunItemStats.gunsStateList[i].gunId){
				return GunItemStats.gunsStateList[i];
			}
		}
		return null;
	}
	
    public void OnGunSelected(GameObject go)
    {
		GunItemStats gunItemStats = go.GetComponent<GunItemStats>();
		
		// Picking the gun that is already selected returns before the click sound and any refresh.
		if(playerItem!=null && gunItemStats!=null && gunItemStats.gunId==playerItem.gunId){
			return;
		}
		
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		
        // Both references are replaced even when the clicked object has no GunItemStats; they then
        // become null, and the panel is left as it was.
        playerItem = gunItemStats;
        SingeltonBase<PlayerDataController>.Instance.gunItem = gunItemStats;
        if (SingeltonBase<PlayerDataController>.Instance.gunItem)
        {
            weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1]);
            for (int i = 0; i < GunItemStats.gunsStateList.Count; i++) {
				GunItemStats.gunsStateList[i].setSelectedPanel(playerItem.gunId);
			}
        }
    }
	
	public void GoBack(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.INVENTORYSCREEN);
	}
	
	public void freeGold(){
		UserPrefs.isRewardedAd=true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
	}
	public void OnEquip()
	{
        if (playerItem)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            PlayerData playerData = SingeltonBase<PlayerDataController>.Instance.playerData;
            // Every equipped gun is first set back to UNLOCKED, so at most one gun is EQUIPED when
            // this finishes. The selected gun becomes equipped only if it is UNLOCKED by then.
            for (int i = 0; i < playerData.GunsList.Length; i++)
            {

                if (playerData.GunsList[i].gunState == PlayerDataController.GUN_STATE.EQUIPED)
                {
                    playerData.GunsList[i].gunState = PlayerDataController.GUN_STATE.UNLOCKED;
                }
            }
            PlayerGunSerialized playerGun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1];
            if (playerGun.gunState == PlayerDataController.GUN_STATE.UNLOCKED)
            {
                playerGun.gunState = PlayerDataController.GUN_STATE.EQUIPED;
                SingeltonBase<GAManager>.Instance.LogDesignEvent("WeaponSelectionMenu:"+playerGun.name+":Equipped");
            }


            weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1]);
            SingeltonBase<PlayerDataController>.Instance.Save();
            playerItem.refreshContents();
            refreshAllWeaponStats();
        }
	}
	private int getequipedGunsCount()
	{
		int count=0;
		PlayerData playerData=SingeltonBase<PlayerDataController>.Instance.playerData;
		for (int i = 0; i < playerData.GunsList.Length; i++) {
			
			if(playerData.GunsList[i].gunState==PlayerDataController.GUN_STATE.EQUIPED){
				count++;
			}
		}
		return count;
	}
	public void OnUpgrade()
	{
        if (SingeltonBase<PlayerDataController>.Instance.gunItem)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            // The gun record is stored in PlayerDataController.playergun before the price check,
            // so it is set whichever state follows.
            SingeltonBase<PlayerDataController>.Instance.playergun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1];
            int UpgradePrice = weaponScreenStatsController.getGunUpgradePrice(SingeltonBase<PlayerDataController>.Instance.playergun);
            // A price equal to the gold balance is enough, e.g. 200 gold for a 200-gold upgrade.
            if (UpgradePrice <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold())
            {
                SingeltonBase<GAManager>.Instance.LogDesignEvent("WeaponSelectionMenu:" + SingeltonBase<PlayerDataController>.Instance.playergun.name + ":Upgrade");
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.BUYWEAPON);

            }
            else
            {

                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCASH);
            }
        }
	}
	public void OnBuyWeapon()
	{
        if (playerItem)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            PlayerGunSerialized playerGun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1];
            // The gold price is checked with the same getGunUpgradePrice call that
            // ConfirmBuyOrUpGrade charges with.
            int UpgradePrice = weaponScreenStatsController.getGunUpgradePrice(playerGun);
            if (UpgradePrice <= SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold())
            {
                // Clearing isBuyByCash makes ConfirmBuyOrUpGrade charge gold rather than cash for
                // this purchase.
                playerItem.isBuyByCash = false;
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.BUYWEAPON);
                SingeltonBase<GAManager>.Instance.LogDesignEvent("WeaponSelectionMenu:" + playerGun.name + ":Buy");
            }
            else
            {

                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCASH);
            }
        }
	}
	
	public void UpgradeFree(){
		UserPrefs.isUpgradeAd=true;
		SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
	}
	
	public void UpgradeGunForFree()
	{
		ConfirmBuyOrUpGrade();
	}

	public void ConfirmBuyOrUpGrade()
	{
        if (playerItem)
        {
            PlayerGunSerialized playerGun = SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1];
            // A LOCKED gun is bought and unlocked, charged in cash or gold according to
            // isBuyByCash; any other state is treated as an upgrade.
            if (playerGun.gunState == PlayerDataController.GUN_STATE.LOCKED)
            {
                if (playerItem.isBuyByCash)
                {
                    SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerCash(-weaponScreenStatsController.getGunCashPrice(playerGun));
                    playerGun.gunState = PlayerDataController.GUN_STATE.UNLOCKED;
                }
                else
                {
                    SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(-weaponScreenStatsController.getGunUpgradePrice(playerGun));
                    playerGun.gunState = PlayerDataController.GUN_STATE.UNLOCKED;
                }
                SingeltonBase<GAManager>.Instance.LogDesignEvent("WeaponSelectionMenu:" + playerGun.name + ":Buy:Yes");
            }
            else
            {
                SingeltonBase<GAManager>.Instance.LogDesignEvent("WeaponSelectionMenu:" + playerGun.name + ":Upgrade:Yes");
                // When UserPrefs.isUpgradeAd is set, as UpgradeFree does before its rewarded
                // video, the upgrade costs no gold.
                if (!UserPrefs.isUpgradeAd)
                {
                    SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(-weaponScreenStatsController.getGunUpgradePrice(playerGun));
                }
                // Each increase uses the level from before the increment below. At level 2, damage
                // 40 gains 15 percent, which is 6, reaching 46, and the level then becomes 3.
                // Capacity and damage go up, while fire rate, accuracy and reload time go down by
                // the same percentage.
                playerGun.capicty += getUpgradeValue(playerGun, playerGun.capicty);
                playerGun.damage += getUpgradeValue(playerGun, playerGun.damage);
                playerGun.fireRate -= getUpgradeValue(playerGun, playerGun.fireRate);
                playerGun.accuracy -= getUpgradeValue(playerGun, playerGun.accuracy);
                playerGun.reloadTime -= getUpgradeValue(playerGun, playerGun.reloadTime);
                playerGun.gunLevel += 1;
            }


            // The charge and stat changes are made first, so the menu refresh and Save both see
            // the final values.
            SingeltonBase<MenuManager>.Instance.RefreshPlayerData(GameManager.GameState.WEAPONSCREEN);
            SingeltonBase<PlayerDataController>.Instance.Save();

            weaponScreenStatsController.refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[playerItem.gunId - 1]);
            playerItem.refreshContents();
        }
	}
	
}
