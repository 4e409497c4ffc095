using UnityEngine;

/// <summary>
/// weapon Switching for sniper missions (not using right now)
/// </summary>
public class WeaponSwitcher : MonoBehaviour
{

	public GameObject[] guns; // all the weapons
	public GameObject[] gunFlairs; //flair of all the weapons fire
	public GameObject assultRifle, sniperRifle, gernade;  //different kind of guns to be switch or enabled
	public GameObject currentRifle, currentRifleFlair;  // current rification and its flair
	GameObject assultRifleFlair, sniperRifleFlair; // assult rifle flair and sniper rifle flair
	Quaternion initialPosition, finalPosition;  // rotation of current weapon from which it start rotation and end rotation
	Quaternion initialPositionSecond, finalPositionSecond; // rotation of currently selected weapon
	static bool rotate; //whether to rotate or not

	float timeFactorForDown, timeFactorForUp, startX, endX; //for rotation of weapon
	bool isSniperOrAssult;

	public bool activateGernade;


	void Start()
	{
		rotate = false;
		timeFactorForDown = 0.0f;
		timeFactorForUp = 0.0f;
		startX = 0.0f;
		endX = 90.0f;
		isSniperOrAssult = true; activateGernade = false;
		ActivateWeapons();
	}

	/// <summary>
	/// Activate weapon according to selected gun on HUD
	/// </summary>
	void ActivateWeapons()
	{
		// Gun i matches a current weapon by tag and Name; unmatched guns are hidden.
		bool isMatched = false;



		for (int i = 0; i < guns.Length; i++)
		{
			// gunFlairs runs parallel to guns and needs at least as many entries.
			gunFlairs[i].SetActive(false); //deactivate flairs of all guns

			for (int j = 0; j < WeaponController.currentWeaponsList.Length; j++) //for current selected weapons
			{
				if (guns[i].tag == WeaponController.currentWeaponsList[j].Name)
				{

					if (WeaponController.currentWeaponsList[j].GunType == MissionControler.GunType.ASSUALT)
					{

						guns[i].GetComponent<Animator>().SetBool("Fire", false);
						guns[i].GetComponent<Animator>().SetBool("Reload", false);

						assultRifle = guns[i];
						assultRifleFlair = gunFlairs[i];

						// Only an assault gun whose type matches the mission's gun type becomes
						// current. Other matched assault guns are hidden.
						if (WeaponController.currentWeaponsList[j].GunType == MissionManager.currentMission.GunType)
						{
							guns[i].GetComponent<Animator>().SetInteger("WeaponSelect", WeaponController.currentWeaponsList[j].AnimValue);

							currentRifle = assultRifle;
							currentRifleFlair = assultRifleFlair;
						}
						else
						{
							assultRifle.SetActive(false);

						}



					}
					else
					{
						sniperRifle = guns[i];
						sniperRifleFlair = gunFlairs[i];
					}

					isMatched = true;
					break;
				}
				else
				{
					isMatched = false;
				}
			}
			if (!isMatched)
			{
				isMatched = false;
				guns[i].SetActive(false);

			}
		}

		rotate = true;

		// The grenade model starts hidden until ActivateGernade shows it.
		gernade.SetActive(false);



	}


	/// <summary>
	/// Switch weapon after usage or at start (selection on HUD)
	/// </summary>
	public void WeaponSwitch()
	{
		// Switching is ignored while a grenade is active.
		if (!activateGernade)
		{


			currentRifle.SetActive(true);

			for (int i = 0; i < WeaponController.currentWeaponsList.Length; i++)
			{
				// Picks the first listed weapon of a different gun type. If there is none,
				// currentWeapon stays the same.
				if (WeaponController.currentWeapon.GunType != WeaponController.currentWeaponsList[i].GunType)
				{
					WeaponController.currentWeapon = WeaponController.currentWeaponsList[i];
					break;
				}
			}

			if (WeaponController.currentWeapon.GunType == MissionControler.GunType.ASSUALT)
			{
				isSniperOrAssult = false;
				assultRifle.SetActive(true);
				sniperRifle.GetComponent<Animator>().SetInteger("WeaponSelect", -1);
				sniperRifle.GetComponent<Animator>().SetBool("WeaponSwitch", true);
				assultRifle.GetComponent<Animator>().SetBool("WeaponSwitch", false);
				assultRifle.GetComponent<Animator>().SetInteger("WeaponSelect", WeaponController.currentWeapon.AnimValue);
				currentRifle = assultRifle;
				sniperRifle.SetActive(false);
				currentRifleFlair = assultRifleFlair;

			}
			else
			{
				isSniperOrAssult = true;
				sniperRifle.SetActive(true);
				assultRifle.GetComponent<Animator>().SetInteger("WeaponSelect", -1);
				assultRifle.GetComponent<Animator>().SetBool("WeaponSwitch", true);
				sniperRifle.GetComponent<Animator>().SetBool("WeaponSwitch", false);
				sniperRifle.GetComponent<Animator>().SetInteger("WeaponSelect", WeaponController.currentWeapon.AnimValue);
				currentRifle = sniperRifle;
				assultRifle.SetActive(false);
				currentRifleFlair = sniperRifleFlair;
			}
			// Resets the rotation timers so the next raise starts from zero.
			timeFactorForDown = 0.0f;
			timeFactorForUp = 0.0f;




		}


	}


	/// <summary>
	/// Function for rotation
	/// </summary>
	private void WeaponUpPosition()
	{

	}


	/// <summary>
	/// Function to activate gernade
	/// </summary>
	public void ActivateGernade()
	{
		// Does nothing when no grenades are left, so the current rifle stays shown.
		if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGernades() > 0)
		{
			activateGernade = true;
			gernade.SetActive(true);
			gernade.GetComponent<Animator>().SetBool("GernadeSelect", true);
			currentRifle.GetComponent<Animator>().SetInteger("WeaponSelect", -1);
			currentRifle.GetComponent<Animator>().SetBool("WeaponSwitch", true);
			currentRifle.SetActive(false);

		}
	}
}
