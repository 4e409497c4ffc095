/*
 * Registers each instance in a shared static list and, each time it is enabled, tunes the weapon,
 * shooter and reloader components on this object from a saved gun entry. The tuning runs only when
 * the player data singleton exists, a player inventory is found above this object, and one of its
 * item types matches this gun's name.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerCapacityController : MonoBehaviour {

	[HideInInspector]
	public vp_PlayerInventory m_Inv;
	//For player inventory
	public static List<PlayerCapacityController> CapacityList = new List<PlayerCapacityController>();
	public int capacity = 50;
	public int id = 1;
	public vp_UnitType unitType;

	private vp_FPWeapon weapon;
	private vp_FPWeaponShooter weaponShooter;
	private vp_FPWeaponReloader weaponReloader;
	private string weaponName = "Bullet";
	// Use this for initialization

	void Start()
	{
		CapacityList.Add (this); //For player inventory
	}


	void OnEnable()
	{
		if (PlayerDataController.Instance) {
			PlayerData playerData = PlayerDataController.Instance.playerData;
			m_Inv = transform.GetComponentInParent<vp_PlayerInventory> (); //For player inventory
			weapon = transform.GetComponent<vp_FPWeapon> ();
			weaponShooter = transform.GetComponent<vp_FPWeaponShooter> ();
			weaponReloader = transform.GetComponent<vp_FPWeaponReloader> ();
			if (m_Inv) {	//For player inventory
				for (int i = 0; i < m_Inv.m_ItemCapInstances.Count; i++){
					
					// The gun is matched by name: id 3 matches an item type named Bullet3. Its
					// data is read from GunsList[id - 1].
					if(m_Inv.m_ItemCapInstances[i].Type.name == (weaponName+id.ToString()))
					{
						if (playerData.isAutoAim) {
							weapon.isAutoAim = true;
							weaponShooter.ProjectileSpread =  0.0f;
						} else {
							weapon.isAutoAim = playerData.GunsList [id - 1].isAutoAim;
						}
						weaponShooter.ProjectileFiringRate =  playerData.GunsList[id-1].fireRate;

						if(playerData.isFireRatethirty)
						{
							// Subtracts 30% of the base rate, so a fireRate of 0.5 becomes 0.5 -
							// 0.15 = 0.35.
							weaponShooter.ProjectileFiringRate -= (playerData.GunsList[id-1].fireRate * 30.0f)/100;
						}

						weaponReloader.ReloadDuration =  playerData.GunsList[id-1].reloadTime;
					}
				}//	for
			}//if
		}//PlayerDataController
	}//function
}
