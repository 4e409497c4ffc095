/*
 * Serializable save record for the player's currencies, rank, experience, shield, boosts, unlocked
 * powers, tutorial flags and per-gun data. Private totals are read through getters. They change
 * only through set methods that add to the stored value. Two pricing helpers work out gun upgrade
 * and cash prices from a gun entry.
 */
using UnityEngine;
using System;


[Serializable]
public class PlayerData {
	public PlayerData()
	{

	}

	/// <summary>
	/// Starting values for a new save. The set methods below add to these rather than replace them.
	/// </summary>
	private long PlayerGold = 100;
	private long PlayerCash= 100;
	private int PlayerRank = 1;
	private int PlayerMedKits= 1; 
	private int PlayerGernades= 2;
	private long PlayerExpPoints=0;

	public int PlayerSheildLevel = 0;
	public float PlayerSheildValue = 1.0f;
	public float MAX_SHIELD_VALUE = 20.0f;
	public bool PlayerShieldEnable = false;

	public int lastCompletedLevel = 1;
	public int gameVersion = 1;
	public int lastSelectedGun = 3;
	public bool isNoReload = false;
	public bool isInfiniteBullets = false;
	public bool isfiftyPercentDamage = false;
	public bool isFireRatethirty = false;
	public bool isDoubleCash = false;
	public bool isAutoAim = false;
	public int tutorialState = 0;
	public bool autoFire = false;
	public bool isGunSwape= false;
	public bool isSlomoAvailable = false;
	public bool isShockWavAvailable = false;
	public bool is30HealthAvailable = false;
	public bool is50DamageAvailable = false;
	public bool isPowerUpTutorial= false;

	[SerializeField]
	public PlayerGunSerialized[] GunsList;


	public long getPlayerGold()
	{
		return this.PlayerGold;
	}
	public long getPlayerCash()
	{
		return this.PlayerCash;
	}
	public int getPlayerRank()
	{
		return this.PlayerRank;
	}
	public int getPlayerMedKits()
	{
		return this.PlayerMedKits;
	}
	public int getPlayerGernades()
	{
		return this.PlayerGernades;
	}
	public long getPlayerExperiencePoints()
	{
		return this.PlayerExpPoints;
	}
	/// <summary>
	/// Adds value to the gold total, so a negative value spends gold.
	/// </summary>
	public void setPlayerGold(long value)
	{
		this.PlayerGold += value;
	}
	public void setPlayerCash(long value)
	{
		this.PlayerCash += value;
	}
	public void setPlayerRank(int value)
	{
		this.PlayerRank += value;
	}
	public void setPlayerMedKits(int value)
	{
		this.PlayerMedKits += value;
	}
	public void setPlayerGernades(int value)
	{
		this.PlayerGernades += value;
	}
	public void incrementRank()
	{
		this.PlayerRank ++;
	}
	public void setPlayerExperiencePoints(long value)
	{
		this.PlayerExpPoints += value;
	}


	/// <summary>
	/// A locked gun costs its full gold price. An unlocked gun costs a share of it by level:
	/// priceGold 1000 at level 2 gives 1000 * 30 / 100 = 300. Any level outside 0 to 4 gives 0.
	/// </summary>
	public int getGunUpgradePrice(PlayerGunSerialized playerGun)
	{
		int priceReturn = 0;

		// A priceCash of -1 is replaced with 65000 and written back onto the gun entry itself.
		if (playerGun.priceCash == -1) {
			playerGun.priceCash = 65000;
		}

		if (playerGun.gunState == PlayerDataController.GUN_STATE.LOCKED) {
			priceReturn = playerGun.priceGold;
		}

		else if (playerGun.gunLevel == 0) {
			priceReturn = (playerGun.priceGold * 15) / 100;
		} else if (playerGun.gunLevel == 1) {
			priceReturn = (playerGun.priceGold * 20) / 100;
		} else if (playerGun.gunLevel == 2) {
			priceReturn = (playerGun.priceGold * 30) / 100;
		} else if (playerGun.gunLevel == 3) {
			priceReturn = (playerGun.priceGold * 40) / 100;
		} else if (playerGun.gunLevel == 4) {
			priceReturn = (playerGun.priceGold * 50) / 100;
		}
		return priceReturn;
	}

	/// <summary>
	/// Returns the cash price, after the same -1 to 65000 replacement used for the upgrade price.
	/// </summary>
	public int getGunCashPrice(PlayerGunSerialized playerGun)
	{
		int priceReturn = 0;
		if (playerGun.priceCash == -1) {
			playerGun.priceCash = 65000;
		}
		priceReturn = playerGun.priceCash;
		return priceReturn;
	}
		


}//class
