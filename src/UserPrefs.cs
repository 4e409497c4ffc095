/*
 * Holds the player's game state and settings as static fields that any script can read without an
 * instance, and stores a subset of them through PreviewLabs.PlayerPrefs. Load checks a "dataSaved"
 * flag: on a first run it turns on the tutorial and calls Save to write the current defaults;
 * otherwise it reads the saved keys back into the fields. Save writes the same keys, plus a fresh
 * last-play timestamp, and then calls Flush. Fields that Save does not write are never restored by
 * Load and start from their initializers on each launch.
 */
using UnityEngine;
using System;
using DG.Tweening;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class UserPrefs : MonoBehaviour {

	public static bool isRewardedAd=false;
	public static bool isUpgradeAd=false;
	public static bool islevelStart = false;
	public static bool ShowCategory=false;
	public static int welcomeBackRewardLevel = 0;
	public static bool isGameStart=true;
	public static bool isEmptyTransaction=false;
	public static int totalPriceOfAllWeapons=17650;
	public static bool slowMoUse=false;
	public static bool shockWaveUse=false;
	public static bool dataSaved=false;
	public static bool isRestoreTransaction=false;
	public static bool transitionFromBuyGun=false;
	public static string lastPlayDateTime="0";
	public static string adLastTime="0";
	public static string lastRewardTime="0";
	public static bool isAmazonBuild=false;
	public static bool isIgnoreAds=false;
	public static bool isBackKeyPressed=false;

	public static RaycastHit hitRaycastRefrence;
	public static int shieldFactor;
	public static float shield;
	public static Vector3 hitRaycastPoint;
	public static bool isBinocolarZoomEnabled=false;
	public static float PlayerDefaultZoomValue = 40f;
	public static float BinocolarDefaultZoomValue = 15f;
	public static bool isPlayerMovementDisabled=false;
	/// <summary>
	/// Static initializers run in textual order, so this takes the value 15 from the default
	/// declared above it.
	/// </summary>
	public static float BinocolarZoomValue=BinocolarDefaultZoomValue;

	public static int EquipedBinocolar=0;
	public static int EquipedRadar=0;

	public static bool isCrouched=false;
	public static float CrouchedFactor=0f;


	public static bool isAutoFire=false;
	public static float TriggerStatusValue=0f;
	public static float aimSensitivity=3f;

	public static bool isloading=false;
	public static bool isPreviousGamePlay = false;


	public static float health=100f;
	public static int MAX_HEALTH_VALUE =100;
	public static int totalHealthKits=0;

	public static float totalShieldValue=100f;
	public static int currentShieldType=0;

	public static int totalEnvironments=4;
	public static int currentEnvironmentNo=0;
	public static int[] UnlockEnvLevelsCount={0,6,12,18};
	public static int totalLevelsPlayed=0;
	public static bool isUnlockAll=false;

	public static string[] environments = {"Dust Day","Fort","Dust Night","Green Land"};
	public static int totalLevels=40;


	public static int currentMissionNo=1;
	public static int currentLevelSaved=1;
	public static int[] lastMissionSelected={1,1,1,1};
	public static int previousMission=1;
	public static int[] totalMissions={20,20,20,20};
	/// <summary>
	/// Both grids are 4 by 20 because totalEnvironments and totalMissions are initialized earlier
	/// in the class; every environment gets the width of the first entry, totalMissions[0].
	/// </summary>
	public static int[,] unlockedLevels=new int[totalEnvironments,totalMissions[0]];
	public static int[,] playedLevels=new int[totalEnvironments,totalMissions[0]];
	public static int lastPlayedLevel=1;
	public static int[] playedLevelsCount=new int[totalEnvironments];
	public static int[] unlockedLevelsCount=new int[totalEnvironments];
	public static int levelNo=1;
	public static bool isMissionCompleted=false;
	public static bool animateMissionScreen=false;
	public static string levelTitle="Novice";
	public static int[] starsOnMissions = new int[20];
	public static int totalCash=15000;
	public static int totalXp=0;
	public static int totalSkulls=0;
	public static float userEnergy=1000000;
	public static int zombiesHeadShot=0;

	public static int[] selectedWeapons ={1};
	public static int[] unlockedWeapons = new int[7];
	public static int unlockedWeaponsCount = 0;
	public static int currentWeaponId=0;

	public static int TutorialFlowState=1;
	public static bool isTutorialShow=false;

	public static bool isFirstTutorialCompleted=false;

	public static bool isSoundEnabled=true;
	public static bool isMusicEnabled=true;
	public  static bool isNotificationEnabled=true;


	/// <summary>
	/// Holds DateTime.ToBinary as a decimal string, taken once when the class is first initialized;
	/// DateTime.FromBinary(long.Parse(value)) turns it back into a time.
	/// </summary>
	public static string lastPausedTime = DateTime.Now.ToBinary ().ToString ();
	public static int totalGernades=3;

	/// <summary>
	/// Evaluated once at class initialization and not recomputed when userEnergy changes: with
	/// userEnergy at 1000000 this gives (100 - 1000000) * 120 = -119988000.
	/// </summary>
	public static float timeToRefill = (100f-userEnergy)*120;

	public static int loadingRandomNo=0;


	public static int timeFreezers=2;

	public static bool isRatesUS=false;
	public static bool isFbFan=false;
	public static bool isTwitterAnnouncer=false;
	public static bool isCoinsPurchsed=false;

	public static int totalEnemiesKilled=0;
	public static int totalEnemiesKilledWithSniper=0;
	public static int totalEnemiesKilledWithAssult=0;
	public static int energyRefillCount=0;
	public static int enemiesHeadShotCount=0;
	public static int totalGernadeUsed=0;
	public static bool isTutorialCompleted=false;
	public static int coinsCollected=0;
	public static int masterSlayer=0;

	public static bool isGoogleSignedIn=false;



	public static void Save()
	{
		PlayerPrefs.SetFloat ("health", health);
		PlayerPrefs.SetFloat("aimSensitivity",aimSensitivity);

		PlayerPrefs.SetString ("adLastTime", adLastTime);
		PlayerPrefs.SetString ("lastRewardTime", lastRewardTime);
		// Refreshed on each Save, so the stored value is the time of the latest save rather than
		// the time the game started.
		lastPlayDateTime = DateTime.Now.ToBinary().ToString();
		PlayerPrefs.SetString("lastPlayDateTime",lastPlayDateTime);
		// Written as true on every Save, so after the first Save, Load takes the restore branch;
		// the static dataSaved field itself is not changed here.
		PlayerPrefs.SetBool ("dataSaved",true);
		PlayerPrefs.SetBool("isIgnoreAds",isIgnoreAds);
		PlayerPrefs.SetBool("isRatesUS",isRatesUS);

		PlayerPrefs.SetBool ("isSoundEnabled",isSoundEnabled);
		PlayerPrefs.SetBool ("isMusicEnabled",isMusicEnabled);
		PlayerPrefs.SetInt ("levelNo", levelNo);
		PlayerPrefs.SetInt ("currentMissionNo", currentMissionNo);


		// Called after all the Set calls so that the whole batch above goes out in one write.
		PlayerPrefs.Flush();
	}

	public static void Load()
	{
		dataSaved = PlayerPrefs.GetBool ("dataSaved");

		// A missing key reads as false, which marks a first run on this device.
		if(!dataSaved)
		{
			isTutorialShow = true;
			// Writes the initializer values, for example health 100 and aimSensitivity 3, so the
			// next Load finds every key.
			Save();
		}

		else
		{
			// No fallback is passed here, because Save writes all these keys together with
			// dataSaved and so they exist whenever this branch runs.
			health = PlayerPrefs.GetFloat ("health");
			aimSensitivity = PlayerPrefs.GetFloat ("aimSensitivity");
			// The current field value is passed as the fallback, so a missing key leaves the field
			// as it was.
			adLastTime = PlayerPrefs.GetString ("adLastTime", adLastTime);
			lastRewardTime = PlayerPrefs.GetString ("lastRewardTime", lastRewardTime);
			lastPlayDateTime = PlayerPrefs.GetString("lastPlayDateTime",lastPlayDateTime);
			isRatesUS=PlayerPrefs.GetBool("isRatesUS");
			isIgnoreAds=PlayerPrefs.GetBool("isIgnoreAds");
			isSoundEnabled = PlayerPrefs.GetBool ("isSoundEnabled");
			isMusicEnabled = PlayerPrefs.GetBool ("isMusicEnabled");
			levelNo=PlayerPrefs.GetInt("levelNo");
			currentMissionNo=PlayerPrefs.GetInt("currentMissionNo");
		}
	}

}
