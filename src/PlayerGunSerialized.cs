/*
 * Plain serializable record of one gun's stats, prices, unlock rank, state and level. It is kept
 * in PlayerData.GunsList and read there at index id minus one.
 */
using UnityEngine;

[System.Serializable]
public class PlayerGunSerialized
{

	public int id;
	public string name;

	public float damage;
	public float fireRate;
	public bool isAutoAim;
	public int capicty;

	public int priceCash;
	public int priceGold;
	public int unlockRank;
	public PlayerDataController.GUN_STATE gunState;

	public int gunLevel;
	public string aboutGunMessage;
	public float accuracy;
	public float reloadTime;
	public int totalBullets;
}
