/*
 * Holds the game's shared settings in one class: fixed values such as store product ids, item
 * amounts and prices, achievement ids and their rewards, scene names and player-facing text, plus
 * a few static fields that other scripts can change while the game runs. Const members are
 * compiled into each place that reads them, whereas the static fields are a single shared copy, so
 * a change one script makes to GUN_DAMAGE or to a flag like isGernade is seen by every other.
 * Related values are linked only by their names, such as PACKAGE_3 with PACKAGE_3_AMOUNT and
 * PACKAGE_3_PRICE, so a new entry means adding each matching member by hand.
 */
using UnityEngine;
using System.Collections.Generic;


public class Constants
{
	/// <summary>
	/// Members take the implicit values 0 to 3 in declaration order, so inserting or reordering
	/// them changes which member any stored or cast number maps to.
	/// </summary>
	public enum POWER_UPS_ENUM
	{
		SLO_MO,
		SHOCK_WAVE,
		HEALTH_30,
		DAMAGE_50
	};
	public static int DIFAULT_GUN_ID = 9;//user default gun when game is initialized
	/// <summary>
	/// GUN_DAMAGE, isFiftryPercentDamagePowerUp and the two angle fields below are static but not
	/// readonly, so any script may overwrite them, and the new value outlives scene loads because
	/// statics belong to the class rather than to a scene object.
	/// </summary>
	public static float GUN_DAMAGE = 50;
	public static bool isFiftryPercentDamagePowerUp = false;

	public static float startingAngle = 130f;
	public static bool IS_360_ROTATION_CASE = false;

    // In-App billing

    public const string INAPP_KEY = "YOUR_BILLING_PUBLIC_KEY"; // public key
	public const string INAPP_CURRENCY = "USD";
	
	/// <summary>
	/// Each PACKAGE_n string pairs by number with PACKAGE_n_AMOUNT or its item values and with
	/// PACKAGE_n_PRICE further down, so renumbering one set means renumbering all three.
	/// </summary>
	public const string PACKAGE_1 = "com.brilaro.shark.sniping.100gold";
	public const string PACKAGE_2 = "com.brilaro.shark.sniping.250gold";
	public const string PACKAGE_3 = "com.brilaro.shark.sniping.650gold";
	public const string PACKAGE_4 = "com.brilaro.shark.sniping.3000gold";
	public const string PACKAGE_5 = "com.brilaro.shark.sniping.9000gold";
	public const string PACKAGE_6 = "com.brilaro.shark.sniping.20000gold";		
	public const string PACKAGE_7 = "com.brilaro.shoot.hunt.alligator.100000coins";
	public const string PACKAGE_8 = "com.brilaro.shoot.hunt.alligator.250000coins";
	public const string PACKAGE_9 = "com.brilaro.shoot.hunt.alligator.650000coins";
	public const string PACKAGE_10 = "com.brilaro.shoot.hunt.alligator.2700000coins";
	public const string PACKAGE_11 = "com.brilaro.shoot.hunt.alligator.8100000coins";
	public const string PACKAGE_12 = "com.brilaro.shoot.hunt.alligator.18000000coins";
	public const string PACKAGE_13 = "com.mos.vgp8.cashgoldbundle";
	public const string PACKAGE_14 = "com.mos.vgp1.weaponbundle1";
	public const string PACKAGE_15 = "com.mos.vgp2.weaponbundle2";
	public const string PACKAGE_16 = "com.mos.vgp3.weaponbundle3";
	public const string PACKAGE_17 = "com.mos.vgp4.weaponbundle4";
	public const string PACKAGE_18 = "com.mos.vgp5.weaponbundle5";
	public const int TIME_TO_SHOW_AD = 5;
	public const int TIME_TO_GIVE_REWARD=1440;
	public const int MAX_SHIELD_VALUE = 20;
	
	

	// Package Earning	
	public const int PACKAGE_1_AMOUNT = 100;
	public const int PACKAGE_2_AMOUNT = 250;
	public const int PACKAGE_3_AMOUNT = 650;
	public const int PACKAGE_4_AMOUNT = 3000;
	public const int PACKAGE_5_AMOUNT = 9000;
	public const int PACKAGE_6_AMOUNT = 20000;
	public const int PACKAGE_7_AMOUNT = 100000;
	public const int PACKAGE_8_AMOUNT = 250000;
	public const int PACKAGE_9_AMOUNT = 650000;
	public const int PACKAGE_10_AMOUNT = 2700000;
	public const int PACKAGE_11_AMOUNT = 8100000;
	public const int PACKAGE_12_AMOUNT = 18000000;
	/// <summary>
	/// Package 13 has two separate values, and packages 14 to 18 list several item values each
	/// instead of a single amount, so code granting these cannot read them through one
	/// PACKAGE_n_AMOUNT pattern.
	/// </summary>
	public const int PACKAGE_13_AMOUNT_1= 100000;
	public const int PACKAGE_13_AMOUNT_2 = 200;
	/// <summary>
	/// Packages 14 and 15 share the same five fields (two weapon values, medkit, armor, freezer),
	/// while 16 to 18 carry one weapon value and one grenade value.
	/// </summary>
	public const int PACKAGE_14_WEAPON_1 = 3;
	public const int PACKAGE_14_WEAPON_2 = 6;	
	public const int PACKAGE_14_MEDKIT = 2;
	public const int PACKAGE_14_ARMOR = 3;
	public const int PACKAGE_14_FREEZER = 5;
	public const int PACKAGE_15_WEAPON_1 = 4;
	public const int PACKAGE_15_WEAPON_2 = 8;
	public const int PACKAGE_15_MEDKIT = 5;
	public const int PACKAGE_15_ARMOR = 4;
	public const int PACKAGE_15_FREEZER = 10;
	public const int PACKAGE_16_WEAPON = 4;
	public const int PACKAGE_16_GRENADE = 10;
	public const int PACKAGE_17_WEAPON = 8;
	public const int PACKAGE_17_GRENADE = 10;
	public const int PACKAGE_18_WEAPON = 7;
	public const int PACKAGE_18_GRENADE = 10;

	/// <summary>
	/// readonly fixes only the list reference; entries can still be added, removed or replaced at
	/// runtime. The three entries are built from identical arguments but are distinct objects, so
	/// changing one leaves the others as they were.
	/// </summary>
	public static readonly List<UserReward> welcomBackRewards = new List<UserReward> ()
	{new UserReward(-1,500,4,-1),new UserReward(-1,500,4,-1),new UserReward(-1,500,4,-1)};
	// Grenades
	public static int[] grenadePacks = {3,5,10};
	/// <summary>
	/// grenadePacks and grenadePacksPrice both hold three entries; code that reads one with the
	/// other's index relies on them staying the same length, e.g. index 2 gives 10 and 4000.
	/// </summary>
	public static int[] grenadePacksPrice = {1500, 2750, 4000};
	// Medical Kit
	public static int[] medicalKitPacks = {1,3,5};
	/// <summary>
	/// Same three-entry shape as the grenade arrays. Read pairwise, 3 kits at 3600 is 1200 each and
	/// 5 at 5000 is 1000 each, both below medicalKitSinglePrice of 1500, which equals the first
	/// pack's price.
	/// </summary>
	public static int[] medicalKitPacksPrice = {1500, 3600, 5000};
	public static int medicalKitSinglePrice = 1500;
	// Freezer
	public static int[] timeFreezerPacks = {2,5,10};
	/// <summary>
	/// Kept the same length as timeFreezerPacks, three entries each.
	/// </summary>
	public static int[] timeFreezerPacksPrice = {10, 15, 25};

	// Sheild Prices
	public static int[] sheildPrices = { 1000, 1800, 3000, 4000 };

	//in-app packages price
    public const int PACKAGE_1_PRICE = 99;
    public const int PACKAGE_2_PRICE = 199;
    public const int PACKAGE_3_PRICE = 499;
    public const int PACKAGE_4_PRICE = 1999;
    public const int PACKAGE_5_PRICE = 4599;
    public const int PACKAGE_6_PRICE = 8499;

    /// <summary>
    /// Packages 7 to 12 repeat the prices of packages 1 to 6 in the same order, 99 up to 8499,
    /// while their amounts above differ.
    /// </summary>
    public const int PACKAGE_7_PRICE = 99;
    public const int PACKAGE_8_PRICE = 199;
    public const int PACKAGE_9_PRICE = 499;
    public const int PACKAGE_10_PRICE = 1999;
    public const int PACKAGE_11_PRICE = 4599;
    public const int PACKAGE_12_PRICE = 8499;
    public const int PACKAGE_13_PRICE = 999;

    public const int PACKAGE_14_PRICE = 499;
    public const int PACKAGE_15_PRICE = 699;
    public const int PACKAGE_16_PRICE = 199;
    public const int PACKAGE_17_PRICE = 199;
    public const int PACKAGE_18_PRICE = 99;
    
    public const int PACKAGE_REMOVEADD_PRICE = 99;

	//receipt validation
	public const string receiptVerifyLiveURL = "http://validation.gamestudio.example/inapp/index.php/api/inapp/verify2";
	public const string IAP_secret_key = "YOUR_IAP_SECRET_KEY";

	// Market
	public const bool isMarketReadyBuild = true;
	/// <summary>
	/// isMarketReadyBuild above is const, so FreeCashBtn's checks of it are settled at compile
	/// time; if it were false, those checks would skip the sprite swaps while the timer kept
	/// cycling. The fields from here on are mutable statics shared by every reader.
	/// </summary>
	public static bool isGernade = false;
	public static bool isEditorMode = false;
	
	public static float enemyHealthFactor = 1.6f;
	public static int rewardedCashAmount = 200;
	public static int rewardedGoldAmount = 10;
	public static int goldToRevive = 10;
	
	// Achivements
	public const string ACIDFBFAN = "YOUR_ACHIEVEMENT_ID_FBFAN"; // FB Fan
	/// <summary>
	/// Each achievement id in this block pairs by name with a reward further down; FBFAN,
	/// SUPPORTER, TWITTERANNOUNCER and MANOFMEANS use the COMPLETEDREWARD suffix, the rest use
	/// REWARD, and the leaderboard id LIDMASTERSLAYER has no reward.
	/// </summary>
	public const string ACIDSUPPORTER = "YOUR_ACHIEVEMENT_ID_SUPPORTER"; // Support
	public const string ACIDTWITTERANNOUNCER = "YOUR_ACHIEVEMENT_ID_TWITTERANNOUNCER"; // Twitter
	public const string ACIDAPPRENTICE = "YOUR_ACHIEVEMENT_ID_APPRENTICE"; // Apprentice
	public const string ACIDKILLER = "YOUR_ACHIEVEMENT_ID_KILLER"; // Killer
	public const string ACIDHUNTER = "YOUR_ACHIEVEMENT_ID_HUNTER"; // Hunter
	public const string ACIDDESTROYER = "YOUR_ACHIEVEMENT_ID_DESTROYER"; // Destroyer
	public const string ACIDIMMORTAL = "YOUR_ACHIEVEMENT_ID_IMMORTAL"; // Immortal
	public const string ACIDEXPLORER = "YOUR_ACHIEVEMENT_ID_EXPLORER"; // Explorer
	public const string ACIDBUYER = "YOUR_ACHIEVEMENT_ID_BUYER"; // Buyer	
	public const string ACIDCOLLECTOR = "YOUR_ACHIEVEMENT_ID_COLLECTOR"; // Collector
	public const string ACIDSNIPER = "YOUR_ACHIEVEMENT_ID_SNIPER"; // Sniper
	public const string ACIDGUNNER = "YOUR_ACHIEVEMENT_ID_GUNNER"; // Gunner
	public const string ACIDPOWERFUL = "YOUR_ACHIEVEMENT_ID_POWERFUL"; // Powerful
	public const string ACIDHEADHUNTER = "YOUR_ACHIEVEMENT_ID_HEADHUNTER"; // Head Hunter
	public const string ACIDBLOWER = "YOUR_ACHIEVEMENT_ID_BLOWER"; // Blower
	public const string ACIDSARVIOUR = "YOUR_ACHIEVEMENT_ID_SARVIOUR"; // Sarviour
	public const string ACIDPUNISHER = "YOUR_ACHIEVEMENT_ID_PUNISHER"; // Punisher
	public const string ACIDMANOFMEANS = "YOUR_ACHIEVEMENT_ID_MANOFMEANS"; // Man of Means
	public const string LIDMASTERSLAYER = "YOUR_LEADERBOARD_ID_MASTERSLAYER"; // Master Slayer
	
// ID's
	public const string BUNDLE_ID = "com.ralvilia.underwater.seamonsterhunter.snipinggame";
	/// <summary>
	/// GAME_NAME holds the same text as BUNDLE_ID but is a separate constant, and the rate-us
	/// constants below embed that id in their own text, so editing one leaves the others unchanged.
	/// </summary>
	public const string GAME_NAME = "com.ralvilia.underwater.seamonsterhunter.snipinggame";
	public const string ANDROID_MOREGAMES_LINK = "market://search?q=brilaro";
	public const string AMAZON_MOREGAMES_LINK = "amzn://apps/android?s=com.brilaro";
	public const string FACEBOOK_LINK = "https://www.facebook.com/ExampleGameStudio/";
	public const string TWITTER_LINK = "https://twitter.com/ExampleGameStudio";
	public const string AMAZON_RATEUS_LINK = "amzn://apps/android?p=com.ralvilia.underwater.seamonsterhunter.snipinggame";
	public const string ANDROID_RATEUS_LINK = "https://play.google.com/store/apps/details?id=com.ralvilia.underwater.seamonsterhunter.snipinggame";
	public const string PRIVACY_POLICY = "http://www.gamestudio.example/privacy";
	/// <summary>
	/// Unlike the other link constants, these two are static fields rather than const, so they can
	/// be reassigned at runtime.
	/// </summary>
	public static string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID";
	public static string iOSAppStoreURLFormat = "https://itunes.apple.com/us/app/mountain-sniper-3d-frozen/idYOUR_APP_ID?ls=1&mt=8";
	
	// Main Values
	public const int COINSTOSKIPLEVEL = 50;
	public const int LEVELCOMPLETEREWARD = 30;

	// Scenes
	public const string ENV_1 = "Shark_Simulator_Day";
	public const string SUBWAY_ENV = "Subway_env";
	public const string OPEN_WORLD_ENV = "Zombie Outdoor";
	public const string SCENE_MENU = "MenusScene";

	// Mission fail reasons
	public const string MISSION_FAIL_TIMEUP = "Time's up";
	public const string MISSION_FAIL_BOMB_EXPLODED = "Bomb Exploded";
	public const string MISSION_FAIL_CIVILAN_DEAD = "Failed to save civilian";
	public const string MISSION_FAIL_ATTACKEDBYENEMY = "Attacked by enemy";
	public const string MISSION_FAIL_PLAYERDEAD = "You could not survive";
	public const string MISSION_FAIL_ENEMYESCAPED = "Enemies managed to escape";

	// Intro
	public const string INTRO_START = "Welcome to the Frozen Frontier soldier! I'm Major Rick Stone and I will give you a briefing about your mission.";
	public const string INTRO_MID = "Konard glacier is a disputed territory between us and the neighbouring country. We have confirmed intelligence reports that enemy has fortified its position in a far off but strategically sensitive area of the glacier.";
	public const string INTRO_END = "Your mission is to penetrate the area. Destroy enemy supply line, communication channels  and military installations. Remember once you cross the enemy lines you are on your own. Best of luck.";

	public const int totalLevels = 15;

	// Achievement rewards
	public const int ACIDFBFANCOMPLETEDREWARD = 10;
	public const int ACIDSUPPORTERCOMPLETEDREWARD = 10;
	public const int ACIDTWITTERANNOUNCERCOMPLETEDREWARD = 10;
	public const int ACIDAPPRENTICEREWARD = 5;
	public const int ACIDKILLERREWARD = 5;
	public const int ACIDHUNTERREWARD = 10;
	public const int ACIDDESTROYERREWARD = 20;
	public const int ACIDIMMORTALREWARD = 50;
	public const int ACIDEXPLORERREWARD = 10;
	public const int ACIDBUYERREWARD = 25;
	public const int ACIDCOLLECTORREWARD = 25;
	public const int ACIDSNIPERREWARD = 15;
	public const int ACIDGUNNERREWARD = 15;
	public const int ACIDPOWERFULREWARD = 15;
	public const int ACIDHEADHUNTERREWARD = 50;
	public const int ACIDBLOWERREWARD = 10;
	public const int ACIDSARVIOURREWARD = 10;
	public const int ACIDPUNISHERREWARD = 10;
	public const int ACIDMANOFMEANSCOMPLETEDREWARD = 15;

	// Ads
	public const string Android_UnityAds_ZoneID = "rewardedVideoZone";
	public const string Android_UnitySimpleAds_ZoneID = "defaultZone";
	public const string BANNER_ID_ANDROID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	public const string INTERSTITIAL_ID_ANDROID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	public const string MOPUB_REWARDED_ANDROID_AD = "YOUR_ANDROID_REWARDED_AD_UNIT_ID";
	public const string INTERSTITIAL_ID_ANDROID_VIDEO = "YOUR_ANDROID_VIDEO_INTERSTITIAL_AD_UNIT_ID";
	public const string INTERSTITIAL_ID_IOS = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
	public const string BANNER_ID_IOS = "YOUR_IOS_BANNER_AD_UNIT_ID";
	public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";
}
