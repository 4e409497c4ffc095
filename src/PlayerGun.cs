/*
 * Inspector-editable component with one gun's stats, prices, unlock rank, state and level. It
 * mirrors PlayerGunSerialized, except that gunLevel starts at 1.
 */
using UnityEngine;


public class PlayerGun : MonoBehaviour {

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

	public int gunLevel = 1;
	public string aboutGunMessage;

	public float accuracy;
	public float reloadTime;
	public int totalBullets;

}
