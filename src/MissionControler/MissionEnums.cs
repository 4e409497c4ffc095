namespace MissionControler {

	public enum GunType { ASSUALT, SNIPER }

	public enum MissionType { ASSUALT, SURVIVAL }

	public enum EnemyFireRateLevel { SLOW, MEDIUM, FAST }

	public enum MissionTime { DAY }

	public enum MISSION_DIFFICULTY { EASY, MEDIUM, HARD, BOSS }

	public enum PlayerPosition { LOAD, MAP }

	public enum EnemyStartingStance { }

	public enum ActionPose { }

	/// <summary>
	/// A mission's recommended gun: ordinal + 1 is the gun's 1-based id, i.e. its index + 1 in
	/// PlayerDataController.GunsList. Cheapest first, like WeaponController's weapon table (SMG,
	/// AK, rifle, shotgun), then the late-mission guns in the order the missions bring them in.
	/// The ninth gun, Constants.DIFAULT_GUN_ID, is the starting gun and is never recommended.
	/// </summary>
	public enum ITEM_ID
	{
		SMGV6, Ak74, Colt_M4, SHOT_GUN_ADVANCE, Shotgun_SciFi, Rail_Gun, SciFi_Rifle, M_240_LMG
	}
}
