/*
 * Builds the game's item and weapon tables and shows the equipped gun rig. Awake runs
 * LoadAllWeapons, which fills the shop itemsList and the gameplay weaponsList and picks
 * currentWeaponId from the equipped gun in player data. It then calls LoadCurrentWeapons to set
 * the animator, enable one rig and choose the firing pivot and shot sound. Reloading and grenade
 * throws are chains of coroutines that toggle animator bools after timed delays and gate firing
 * through a static flag.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

using Random = UnityEngine.Random;


public class WeaponController : SingeltonBase<WeaponController>
{
	//weapon properties


	//weapon info *

	public static int weaponsCount; //total weapon count
	/// <summary>
	/// Counts of items by kind; LoadAllWeapons sets 7, 3 and 4, which add up to the 14 slots of
	/// itemsList.
	/// </summary>
	public static int healthKitCount; // total Health kit
	public static int shieldCount; //total shield

	public Texture[] pistolsTextures;
	public GameObject[] guns; //all guns 

	public GameObject directionalArrow; // DIRECTIONAL ARROW

	// define arrays seperately for all guns becuase all these guns have different rigs
	public GameObject[] gunAK_47;
	public GameObject[] gun_ACWR;
	public GameObject[] gun_UMP;
	public GameObject[] gunShort_Pistol;
	public GameObject[] gunPistol;
	public GameObject[] gunPistol_New;
	public GameObject[] ShotGun;
	public GameObject[] gunsFiringPivots; // pivot points -  "PivotPoint" object in Hands of all guns
	/// <summary>
	/// Static. LoadCurrentWeapons sets it to the last object of the enabled rig, or to
	/// tutorialBulletPoint for the pistol rig in mission 1.
	/// </summary>
	public static Transform mainPivotPoint; // selected pivot point 


	public Animator animator; // general weapon anim
	public WeaponSwitcher weaponSwitcher; //custom script was being used for sniper mission (not anymore)


	//weapon info -
	public static Item[] itemsList;  //item list
	public static Weapon[] weaponsList; //Weapon/gun list
	public static Weapon[] currentWeaponsList; //current weapon list
	public static Weapon currentWeapon; //current weapons


	/// <summary>
	/// Both arrays hold 13 names in the same order; the second uses the sprite names that the
	/// health kits and shields in itemsList pass.
	/// </summary>
	public static string[] itemsSprites = { "05", "06", "04", "01", "03", "02", "med_01", "med_02", "med_03", "armor_01", "armor_02", "armor_03", "armor_04" }; // item sprites
	public static string[] itemsSprites2 = { "05", "06", "04", "01", "03", "02", "medical-kit-pack3", "medical-kit-pack5", "medical-kit-pack10", "armor1", "armor2", "armor3", "armor4" }; // item sprites



	/// <summary>
	/// This is a zero-based index into weaponsList; LoadAllWeapons overwrites this default with
	/// UserPrefs.selectedWeapons[0] - 1.
	/// </summary>
	public static int currentWeaponId = 4; //by default
	public bool isReloaded; //is reloaded

	/// <summary>
	/// Static, so all instances share it. FireExecution and ReloadWeapon clear it, and
	/// WaitForGunFireRate and the end of the reload chain set it again.
	/// </summary>
	private static bool isFireEnabled; // fire enabled
	private bool isGernadeEnable; // gernade can be thrown

	private SoldierCameraCS soldierCamera; // main camera reference to hit target

	public GameObject gernadePivot; //point from where gernade is thrown


	//launching force in case of gernades
	private float throwForce;
	//

	//prefabs for gernades
	public GameObject smallGernadePrefab;
	public GameObject LargeGernadePrefab;

	private bool isFirstFire = true;
	public bool IsFirstFire
	{
		get { return isFirstFire; }
		set { isFirstFire = value; }
	}
	//

	public GameObject bulletShell; //bullet animation object -----DO NOT DELIT
	public GameObject bulletAnimation; //bullet animation object -----DO NOT DELIT

    public AudioClip[] shotSounds; //shot sounds for different weaponss
    public static AudioClip selectedShotSound; //selected shot sound

	public GameObject tutorialBulletPoint;
	public GameObject objectDeployPoint;//DO NOT DELIT
	// common methods warpper

	void Awake()
	{
		// Running this in Awake makes the static lists and currentWeapon ready before any Start
		// method in the scene reads them.
		LoadAllWeapons(); //REQUIRED ON ALL LEVELS
	}

	void Start()
	{
		isReloaded = true; //gun is reloaded by defa
		isFireEnabled = true;
		isGernadeEnable = true;
		throwForce = 1000;
	}

	void Update()
	{

	}

	//create all guns
	void LoadAllWeapons()
	{
		weaponsCount = 7;
		healthKitCount = 3;
		shieldCount = 4;

		// Layout: slots 0 to 6 are weapons, 7 to 9 health kits and 10 to 13 shields.
		itemsList = new Item[14];
		// Argument order is name, damage, fireRate, reloadSpeed, ammoCapacity, totalAmmo,
		// remainingBullets, price, animValue, gunType, description, active, zoomValue,
		// aimZoomImage, hudSpriteName, fireRange, spriteName and ID, so this pistol holds 8
		// rounds, starts with 42 remaining and costs 0.
		itemsList[0] = new Weapon("Gun_PISTOL", 40f, 0.3f, 1.75f, 8, -1, 42, 0, 3, MissionControler.GunType.ASSUALT, "Pistol", false, 25f, "aim", "gun3", 35f, "05", 1);
		itemsList[1] = new Weapon("Defender", 45f, 0.25f, 1.75f, 14, -1, 42, 650, 3, MissionControler.GunType.ASSUALT, "Defender", false, 25f, "aim", "gun3", 45f, "05", 1);
		itemsList[2] = new Weapon("Gun_PISTOL_SHORT", 30f, .125f, .65f, 24, -1, 42, 1750, 2, MissionControler.GunType.ASSUALT, "MP5", false, 25f, "aim", "gun3", 45f, "04", 2);
		itemsList[3] = new Weapon("Gun_UMP", 60f, 0.2f, 1.3f, 16, -1, 16, 3250, 1, MissionControler.GunType.ASSUALT, "UMP", false, 25f, "aim", "gun2", 50f, "01", 3);
		itemsList[4] = new Weapon("Gun_Ak47", 75f, 0.25f, 1.4f, 20, -1, 30, 5450, 1, MissionControler.GunType.ASSUALT, "AK-74", true, 25f, "aim", "gun8", 70f, "03", 4);
		itemsList[5] = new Weapon("Gun_ACWR", 120f, 0.15f, 1.3f, 24, -1, 20, 6550, 1, MissionControler.GunType.ASSUALT, "Bushmaster ACWR", true, 25f, "aim", "gun1", 80f, "02", 5);
		itemsList[6] = new Weapon("ShotGun", 200f, 1.45f, 2f, 6, -1, 6, 6550, 4, MissionControler.GunType.ASSUALT, "ShotGun", true, 25f, "aim", "gun1", 80f, "02", 6);
		itemsList[7] = new HealthKit(1, 1250, "MED-KIT", 1, "medical-kit-pack3");
		itemsList[8] = new HealthKit(3, 3500, "MED-KIT", 3, "medical-kit-pack5");
		itemsList[9] = new HealthKit(10, 6050, "MED-KIT", 5, "medical-kit-pack10");
		itemsList[10] = new Shield(-20, 950, "WOLF", "armor1", 1);
		itemsList[11] = new Shield(-35, 1800, "TIGER", "armor2", 2);
		itemsList[12] = new Shield(-50, 3000, "JAGUAR", "armor3", 3);
		itemsList[13] = new Shield(-75, 4200, "RHINO", "armor4", 4);
		// The gun equipped in the shop is selected when a rig below carries it (the weapon's
		// PlayerCapacityController id); the pistol rig serves 1 and 2, and the lower number wins.
		GameObject[][] rigs = { gunPistol, gunPistol, gunShort_Pistol, gun_UMP, gunAK_47, gun_ACWR, ShotGun };
		// Example: if an UMP part (i = 3) and a pistol part (i = 0) both carry an equipped gun, 4
		// is written first and 1 last. Parts without a PlayerCapacityController are skipped, and
		// with no match the stored selection stays as it was.
		for (int i = rigs.Length - 1; i >= 0; i--)
			foreach (GameObject part in rigs[i])
			{
				PlayerCapacityController gun = part.GetComponent<PlayerCapacityController>();
				if (gun && PlayerDataController.Instance.playerData.GunsList[gun.id - 1].gunState == PlayerDataController.GUN_STATE.EQUIPED)
					UserPrefs.selectedWeapons[0] = i + 1;
			}
		// selectedWeapons[0] is one-based: a value of 5 gives index 4, the AK-74 entry.
		currentWeaponId = UserPrefs.selectedWeapons[0] - 1;

		// The gameplay list is separate from itemsList. Index 2 reloads in 1.3 s here instead of
		// 0.65.
		weaponsList = new Weapon[7];
		weaponsList[0] = new Weapon("Gun_PISTOL", 40f, 0.3f, 1.75f, 8, -1, 42, 0, 3, MissionControler.GunType.ASSUALT, "Pistol", false, 25f, "aim", "gun3", 35f, "05", 1);
		weaponsList[1] = new Weapon("Defender", 45f, 0.25f, 1.75f, 14, -1, 42, 650, 3, MissionControler.GunType.ASSUALT, "Defender", false, 25f, "aim", "gun3", 45f, "05", 1);
		weaponsList[2] = new Weapon("Gun_PISTOL_SHORT", 30f, .125f, 1.3f, 24, -1, 42, 1750, 2, MissionControler.GunType.ASSUALT, "MP5", false, 25f, "aim", "gun3", 45f, "04", 2);
		weaponsList[3] = new Weapon("Gun_UMP", 60f, 0.2f, 1.3f, 16, -1, 16, 3250, 1, MissionControler.GunType.ASSUALT, "UMP", false, 25f, "aim", "gun2", 50f, "01", 3);
		weaponsList[4] = new Weapon("Gun_Ak47", 75f, 0.25f, 1.4f, 20, -1, 30, 5450, 1, MissionControler.GunType.ASSUALT, "AK-74", true, 25f, "aim", "gun8", 70f, "03", 4);
		weaponsList[5] = new Weapon("Gun_ACWR", 120f, 0.15f, 1.3f, 24, -1, 20, 6550, 1, MissionControler.GunType.ASSUALT, "ACWR", true, 25f, "aim", "gun1", 80f, "02", 5);
		weaponsList[6] = new Weapon("ShotGun", 200f, 1.45f, 2f, 6, -1, 6, 6550, 4, MissionControler.GunType.ASSUALT, "ShotGun", true, 25f, "aim", "gun1", 80f, "02", 6);
	// A reference into weaponsList, so the reload refill changes that entry itself.
	currentWeapon = weaponsList[currentWeaponId];
		LoadCurrentWeapons();
	}



	//activate current weapon
	public void LoadCurrentWeapons()
	{


		// Without an animator nothing here runs, including the rig switch and the choice of shot
		// sound.
		if (animator)
		{
			// Shown AnimValues are 3 for both pistols, 2 for the MP5 entry, 1 for UMP, AK-74 and
			// ACWR, and 4 for the shotgun.
			animator.SetInteger("WeaponSelect", currentWeapon.AnimValue);
			// Hides the listed rigs first so only the one enabled below stays visible.
			for (int i = 0; i < gunAK_47.Length; i++)
			{
				gunAK_47[i].SetActive(false);
			}
			for (int i = 0; i < gun_ACWR.Length; i++)
			{
				gun_ACWR[i].SetActive(false);
			}
			for (int i = 0; i < gun_UMP.Length; i++)
			{
				gun_UMP[i].SetActive(false);
			}
			for (int i = 0; i < gunShort_Pistol.Length; i++)
			{
				gunShort_Pistol[i].SetActive(false);
			}
			for (int i = 0; i < gunPistol.Length; i++)
			{
				gunPistol[i].SetActive(false);
			}

			for (int i = 0; i < ShotGun.Length; i++)
			{
				ShotGun[i].SetActive(false);
			}
			// Ids 0 and 1 share the pistol rig and differ only in texture; this needs gunPistol to
			// have at least three parts and pistolsTextures at least two.
			if(currentWeaponId ==0 || currentWeaponId ==1 )
			{
				
				if (currentWeaponId == 0)
				{
					gunPistol[0].GetComponent<Renderer>().material.mainTexture = pistolsTextures[0];
					gunPistol[2].transform.GetComponent<Renderer>().material.mainTexture = pistolsTextures[0];
				}
				else
				{
					gunPistol[0].GetComponent<Renderer>().material.mainTexture = pistolsTextures[1];
					gunPistol[2].transform.GetComponent<Renderer>().material.mainTexture = pistolsTextures[1];
				}
				for (int i = 0; i < gunPistol.Length; i++)
				{
					gunPistol[i].SetActive(true);
				}

				// Mission 1 fires from tutorialBulletPoint instead of the rig's last part.
				if(UserPrefs.currentMissionNo == 1)
				{

					mainPivotPoint = tutorialBulletPoint.transform;
				}
				else
				{
				// Each rig's last array element serves as its firing pivot, so array order in the
				// Inspector matters.
				mainPivotPoint = gunPistol[gunPistol.Length-1].transform;
					
				}
			}

			else if (currentWeaponId == 1)
			{
				
				for (int i = 0; i < gunPistol_New.Length; i++)
				{
					gunPistol_New[i].SetActive(true);
				}
				mainPivotPoint = gunPistol_New[gunPistol_New.Length-1].transform;
			}
			else if (currentWeaponId == 2)
			{
				for (int i = 0; i < gunShort_Pistol.Length; i++)
				{
					gunShort_Pistol[i].SetActive(true);
				}
				mainPivotPoint = gunShort_Pistol[gunShort_Pistol.Length-1].transform;
			}
			else if (currentWeaponId == 3)
			{
				for (int i = 0; i < gun_UMP.Length; i++)
				{
					gun_UMP[i].SetActive(true);
				}
				mainPivotPoint = gun_UMP[gun_UMP.Length-1].transform;
			}
			else if (currentWeaponId == 4)
			{
				for (int i = 0; i < gunAK_47.Length; i++)
				{
					gunAK_47[i].SetActive(true);
				}
				mainPivotPoint = gunAK_47[gunAK_47.Length-1].transform;
			}
			else if (currentWeaponId == 5)
			{
				for (int i = 0; i < gun_ACWR.Length; i++)
				{
					gun_ACWR[i].SetActive(true);
				}
				mainPivotPoint = gun_ACWR[gun_ACWR.Length-1].transform;
			}

			else if (currentWeaponId == 6)
			{
				for (int i = 0; i < ShotGun.Length; i++)
				{
					ShotGun[i].SetActive(true);
				}
				mainPivotPoint = ShotGun[ShotGun.Length-1].transform;
            }
             // Indexed by currentWeaponId, so shotSounds needs an entry for each id that can be
             // selected, up to index 6.
             selectedShotSound = shotSounds[currentWeaponId];
		}
	}





	//main weapon methods


	public bool FireExecution() //execute fire
	{
		// Only one shot starts until isFireEnabled is set again; the method returns true either
		// way.
		if (isFireEnabled)
		{

			isFireEnabled = false;
			Fire();
		}
		return true;

	}



	IEnumerator WaitForGunFireRate() //fire rate time
	{
		// WaitForSeconds counts scaled time, so slow motion stretches this delay.
		yield return new WaitForSeconds(currentWeapon.FireRate);
		isFireEnabled = true;
	}


	IEnumerator WaitForGunFlare() //flair of gun, INFORMATIVE NOW
	{
		yield return new WaitForSeconds(0.03f);
		if (currentWeapon.GunType == MissionControler.GunType.SNIPER)
			weaponSwitcher.currentRifleFlair.SetActive(false);

	}

	IEnumerator WaitForGunReload() //wait amount of time, for reload of particular gun
	{

		yield return new WaitForSeconds(currentWeapon.ReloadSpeed);

	}

	#region FIRING


	public void Fire()
	{
	}




	/// <summary>
	/// The reload chain clears Fire on a later frame. After FireRate seconds it sets Reload and
	/// requests the reload sound state. After ReloadSpeed more seconds it clears Reload, re-enables
	/// firing and refills the magazine. For the AK-74 that is 0.25 + 1.4 = 1.65 s of scaled time.
	/// </summary>
	public void ReloadWeapon() // function to reload weapon
	{
		isReloaded = false;
		isFireEnabled = false;
		StartCoroutine(SetAnimationFireToFalseThread("Fire"));
		StartCoroutine(SetAnimationReloadToTrue("Reload"));

	}

	private void FireGernade()
	{

		// Timers run side by side: the throw comes at 0.2 s and the Gernade bool is cleared at 0.1
		// s. A 2 s wait after that ends in the grenade count check.
		StartCoroutine(WaitBeforeGernadeThrow());

		animator.SetBool("Gernade", true);
		// The stock and usage count change at once, before the delayed throw.
		SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGernades(-1);
		UserPrefs.totalGernadeUsed++;
		StartCoroutine(SetAnimationThrowGernadeToFalse());
	}




	private IEnumerator SetAnimationReloadToFalse(string animation) //reset reload animation
	{

		yield return new WaitForSeconds(currentWeapon.ReloadSpeed);
		animator.SetBool(animation, false);
		isReloaded = true;
		isFireEnabled = true;
		// Refills the magazine to full capacity; TotalAmmo is not touched.
		currentWeapon.RemainingBullets = currentWeapon.AmmoCapacity;

	}


	private IEnumerator SetAnimationFireToFalseThread(string animation) //fire anim
	{

		yield return new WaitForSeconds(0.0f);
		animator.SetBool(animation, false);

	}
	private IEnumerator SetAnimationReloadToTrue(string animation) //reload anim
	{

		yield return new WaitForSeconds(currentWeapon.FireRate);
		animator.SetBool(animation, true);
		StartCoroutine(SetAnimationReloadToFalse(animation));
		GameManager.Instance.ChangeState(GameManager.SoundState.GUNRELOADSOUND);


	}

	private IEnumerator SetAnimationThrowGernadeToFalse()
	{
		yield return new WaitForSeconds(.1f);
		animator.SetBool("Gernade", false);
		StartCoroutine(WaitAterGernadeThrow());
	}

	private IEnumerator WaitAterGernadeThrow()
	{
		yield return new WaitForSeconds(2f);


		// If no grenades are left after the wait, WeaponSwitcher switches back to a gun.
		if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGernades() <= 0)
		{

			weaponSwitcher.WeaponSwitch();
		}

		isGernadeEnable = true;

	}
	private IEnumerator WaitBeforeGernadeThrow()
	{
		yield return new WaitForSeconds(.2f);
		ThrowGernade();
	}

	#endregion

	public void ThrowGernade() //throw gernade
	{

		// The grenade spawns with identity rotation at gernadePivot, and the prefab must carry a
		// Rigidbody for the push below.
		Transform smallGernadeTr = Instantiate(smallGernadePrefab.transform, gernadePivot.transform.position, Quaternion.identity) as Transform;
		// Force is this object's forward direction times throwForce, which Start sets to 1000.
		smallGernadeTr.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * throwForce);
	}

	
	public static void refreshCurrentWeapon() //for weapon screen, not used right now
	{
	}

	//for multiple weapons

	public static int getWeapon(int weaponNo)
	{
		// Turns a one-based weapon number into a weaponsList index: 5 gives 4.
		return weaponNo - 1;
	}
	public static int getMedKit(int medKitNo)
	{
		// Adds 5: med kit 2 gives 7.
		return medKitNo + 5;
	}
	public static int getShield(int shieldNo)
	{
		// Adds 8: shield 2 gives 10.
		return shieldNo + 8;
	}



	public static bool IsWeaponUnlocked(int weaponNo)
	{
		// Scans the first unlockedWeaponsCount entries in order; these hold one-based weapon
		// numbers.
		for (int i = 0; i < UserPrefs.unlockedWeaponsCount; i++)
		{

			if (weaponNo == UserPrefs.unlockedWeapons[i])
			{
				return true;
			}
		}
		return false;
	}
	public static bool IsWeaponSelected(int weaponNo)
	{
		// Compares with the one-based number in selectedWeapons[0].
		if (weaponNo == (UserPrefs.selectedWeapons[0]))
			return true;
		return false;
	}





	//unlock all, not using right now
	public static void unlockAll() //not in use
	{

		// Appends every weapon number from 1 to 7 that is not yet present. Example: unlocked {1,
		// 3} with count 2 becomes {1, 3, 2, 4, 5, 6, 7} with count 7, and then the result is
		// saved.
		for (int i = 0; i < WeaponController.weaponsCount; i++)
		{
			if (!IsWeaponUnlocked(i + 1))
			{
				UserPrefs.unlockedWeapons[UserPrefs.unlockedWeaponsCount] = i + 1;
				UserPrefs.unlockedWeaponsCount++;
			}

		}
		UserPrefs.Save();

		UserPrefs.isUnlockAll = true;


		GameObject[] weapons = GameObject.FindGameObjectsWithTag("Weaponss");

		foreach (GameObject weapon in weapons)
		{

			// Each tagged object's parent must be named with its weapon number; int.Parse throws
			// FormatException otherwise.
			int weaponId = int.Parse(weapon.transform.parent.name);
			if (IsWeaponUnlocked(weaponId))
			{

				weapon.transform.FindChild("dollar").GetComponent<UISprite>().enabled = false;
				weapon.transform.FindChild("use").GetComponent<UILabel>().text = "Use";

			}

		}
		GameObject.FindGameObjectWithTag("InAppBtn").SetActive(false);

	}

	public void priceOfAllUnlockedWeapons()
	{

		// Reset before summing, then the price of every weapon not unlocked is added. Example:
		// with 1 and 5 unlocked it adds indices 1, 2, 3, 5 and 6: 650 + 1750 + 3250 + 6550 + 6550
		// = 18750.
		UserPrefs.totalPriceOfAllWeapons = 0;
		for (int j = 0; j < weaponsList.Length; j++)
		{
			if (!WeaponController.IsWeaponUnlocked(j + 1))
			{
				UserPrefs.totalPriceOfAllWeapons += weaponsList[j].Price;
			}

		}


	}

}
