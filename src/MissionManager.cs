/*
 * Holds the table of 24 mission definitions and the static state of the mission being played, and
 * turns game events into mission outcomes. Awake builds the table once; initializeCurrentMission
 * then wraps the entry for UserPrefs.currentMissionNo in a Mission, and LoadMission starts it with
 * the matching Levels object and clears the run statistics. Most members are static and read or
 * write currentMission and the shared counters, so any MissionManager, or code with no instance,
 * can report kills, shots, hits and failures. Completion goes through CompleteMission, which lets
 * only the first call in a run change state, unlock progress and save.
 */
using UnityEngine;


public class MissionManager : MonoBehaviour
{
    public MissionControler.PlayerPosition playerPosition;
    public static bool isMiniMissionComplete = true;
    public GameObject Tutorial1;
    [HideInInspector]
    public GameObject Tutorial2; 
    [HideInInspector]
    public GameObject OW_Green;
    [HideInInspector]
    public GameObject OW_Desert1;
    [HideInInspector]
    public GameObject OW_Desert2;
    public GameObject DUST_Day;
    [HideInInspector]
    public GameObject DUST_Night;
    public  GameObject Levels3,Levels4;
    /// <summary>
    /// Indexed by mission number minus one, the same way as the mission table. Mission 3 uses
    /// Levels[2], so the array needs at least as many entries as the highest mission number that
    /// can be chosen.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Set by initializeCurrentMission. The static helpers below dereference it, so that method
    /// must run before any of them are called.
    /// </summary>
    public static Mission currentMission;
    private static int localZombiesCount;
    /// <summary>
    /// Static, so it lives beyond any single MissionManager and survives scene loads. Slot i
    /// describes mission i + 1.
    /// </summary>
    public static MissionControler.MissionInfo[] mission;
    public static bool isHitByZombie;
    public static int headShots;
    public static int totalKills;
    /// <summary>
    /// These are floats, so a ratio of them, such as hits over shots, is not cut down by integer
    /// division.
    /// </summary>
    public static float totalShots,totalHits;
    public static bool LastBullet;
    /// <summary>
    /// Cleared by ResetCurrentMissionStats and set to one of the Constants failure strings by
    /// attackHitReceived or setMissionFailedReason.
    /// </summary>
    public static string missionFailedReason = string.Empty;
    public void InitializeMissions()
    {
        // A fresh array replaces any earlier table, so a second call rebuilds every entry.
        mission = new MissionControler.MissionInfo[24];

        // The mission number is read once, and the same theme string goes to all 24 entries. With
        // currentMissionNo 5, every entry gets "level5".
        string theme = "level"+UserPrefs.currentMissionNo.ToString() ;
        
        // Each reward item id is the ITEM_ID enum's hash code plus one. For an int-backed enum,
        // the hash code is the underlying value, so a member with value 3 is passed as 4. In every
        // entry, the EnemyEnums.Name array and the string array after it have the same length.
        mission [0] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 50, 3000, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode () +1}, 10, "13", true, "Mission 01 : Clear the area.", MissionControler.MISSION_DIFFICULTY.EASY, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS}, new string[]{ "1" });
        mission [1] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 70, 3000, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "02", true, "Mission 02 : Kill all zombies.", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS}, new string[]{ "1" });
        mission [2] = new MissionControler.MissionInfo (theme, 600, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 100, 3000, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "11", true, "Mission 03 : Clear the area. Kill all zombies.", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS}, new string[]{ "1" });
        mission [3] = new MissionControler.MissionInfo (theme, 600, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 125, 3000, 1, new int[]{ MissionControler.ITEM_ID.SMGV6.GetHashCode ()+1}, 10, "03", true, "Mission 04 : Clear the area for the survivors.", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS }, new string[]{ "1", "1" });
        mission [4] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 300, 5000, 1, new int[]{ MissionControler.ITEM_ID.SMGV6.GetHashCode ()+1}, 10, "12", true, "Mission 05 : Survive! Or appease the Monster Zombie", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS }, new string[]{"2" });
        mission [5] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 175, 3500, 1, new int[]{ MissionControler.ITEM_ID.SMGV6.GetHashCode ()+1}, 10, "13", true, "Mission 06 : Hunt all zombies.", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS }, new string[]{ "1", "2" });
        mission [6] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 190, 3500, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "07", true, "Mission 07 : Everyone is depending on you. Kill all zombies.", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"2", "2"});
        mission [7] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 200, 3500, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "14", true ,"Mission 08 : BOSS BATTLE .", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS }, new string[]{ "2", "2" });
        mission [8] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 215, 3500, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "04", true, "Mission 09 : Zombies have done enough destruction. Execute them.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"2", "2"});
        mission [9] = new MissionControler.MissionInfo(theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 500, 3500, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode ()+1}, 10, "09", true, "Mission 10 : Kill all zombies ", MissionControler.MISSION_DIFFICULTY.MEDIUM, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS }, new string[]{"5"});
        mission [10] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 250, 4000, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode ()+1}, 10, "08", true, "Mission 11 : It's time to eradicate all zombies from the face of the earth.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS }, new string[]{ "3", "3" });
        mission [11] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 275, 4000, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode ()+1}, 10, "10", true, "Mission 12 : Fight your way through the zombies", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS }, new string[]{ "4", "2" });
        mission [12] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 300, 4000, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode ()+1}, 10, "04", true, "Mission 13 : Either kill them or become their prey.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS }, new string[]{ "5" });
        mission [13] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 350, 4000, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode ()+1}, 10, "14", true, "Mission 14 : Massacre all mutants.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"4", "3"});
        mission [14] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 400, 4000, 1, new int[]{ MissionControler.ITEM_ID.Colt_M4.GetHashCode ()+1}, 10, "01", true, "Mission 15 : Massacre all mutants.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS }, new string[]{ "6" });
        mission [15] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 700, 4000, 1, new int[]{ MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode ()+1}, 10, "11", true, "Mission 16 : Hunt and slay all zombies", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS , EnemyEnums.Name.BOSS}, new string[]{ "2","4" });
        mission [16] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 25, 4000, 1, new int[]{ MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode ()+1}, 10, "06", true, "Mission 17 : Get to the secure area. Kill all zombies who get in your way.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"4","3"});
        mission [17] = new MissionControler.MissionInfo (theme, 240, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 25, 4000, 1, new int[]{ MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode ()+1}, 10, "09", true, "Mission 18 : Wipe out all zombies.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS}, new string[]{ "7" });
        mission [18] = new MissionControler.MissionInfo (theme, 210, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 25, 4000, 1, new int[]{ MissionControler.ITEM_ID.Rail_Gun.GetHashCode ()+1}, 10, "08", true, "Mission 19 : Slaughter them to prevent any more destruction.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{ "4","4" });
        mission [19] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 8, 900, 1, new int[]{ MissionControler.ITEM_ID.Rail_Gun.GetHashCode ()+1}, 10, "13", true, "Mission 20 : BOSS BATTLE", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"3","5"});
        mission [20] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 5, 750, 1, new int[]{ MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode ()+1}, 10, "08", true, "Mission 21 : Show them who is Boss.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{ "4","4" });
        mission [21] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 6, 760, 1, new int[]{ MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode ()+1}, 10, "10", true, "Mission 22 : Find them and destroy them.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{ "3","4" });
        mission [22] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.SURVIVAL, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 6, 780, 1, new int[]{ MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode ()+1}, 10, "04", true, "Mission 23 : Wipe out all zombies to make this world peaceful again.", MissionControler.MISSION_DIFFICULTY.HARD, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS, EnemyEnums.Name.BOSS}, new string[]{"4","3"});
        // This is the only entry given MISSION_DIFFICULTY.BOSS.
        mission [23] = new MissionControler.MissionInfo (theme, 300, MissionControler.MissionType.ASSUALT, MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false,  10, 1000, 1, new int[]{ MissionControler.ITEM_ID.M_240_LMG.GetHashCode ()+1}, 10, "14",true, "Mission 24 : BOSS BATTLE", MissionControler.MISSION_DIFFICULTY.BOSS, new EnemyEnums.Name[]{ EnemyEnums.Name.BOSS}, new string[]{"7"});
    }

    private void Awake()
    {
        // DontDestroyOnLoad applies to the whole GameObject this component is on, so the manager
        // and its inspector references outlive scene changes.
        DontDestroyOnLoad (this);
        // The table is built here so that initializeCurrentMission finds it already filled in.
        InitializeMissions (); 
    }
   
    private GameObject getEnvironment(int env)
    {
        // The object is chosen by currentMissionNo alone. Mission 1 gives Levels[0].
        return Levels[UserPrefs.currentMissionNo - 1];
        
    }
    public void LoadMission()
    {
        // Mission.play gets the name "level" plus the mission number minus one. Mission 5
        // therefore passes "level4", while InitializeMissions stored the theme "level5".
        currentMission.play ("level" + (UserPrefs.currentMissionNo - 1).ToString (), getEnvironment (UserPrefs.currentEnvironmentNo));
        // The position mode is set right before the check below, so the value assigned here
        // decides whether the block runs.
        currentMission.PlayerPosition = MissionControler.PlayerPosition.MAP;
       
        
        if (currentMission.PlayerPosition == MissionControler.PlayerPosition.LOAD)
        {
            // Finds the player and its spawn markers by tag. The rotation marker is optional and
            // is only applied when found.
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            Transform playerTransform = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
            GameObject playerTransformToRotate = GameObject.FindGameObjectWithTag("PlayerRotation");
            // Keeps the spawn transform on the mission, so Mission code can read where the player
            // started.
            currentMission.playerPositionTransform = playerTransform;
            if (player)
            {
                // The spawn marker's rotation is applied first, so that startingAngle records its
                // yaw. Only after that may the optional PlayerRotation object override the facing.
                player.transform.rotation = playerTransform.rotation;
                Constants.startingAngle = player.transform.rotation.eulerAngles.y;
                if (playerTransformToRotate)
                {
                    player.transform.rotation = playerTransformToRotate.transform.rotation;

                }
            }

            player.transform.position = playerTransform.position;

        }
        // This runs after the mission and environment are set up, so the weapon refresh sees the
        // new level.
        WeaponController.refreshCurrentWeapon();

        // Clears the per-run counters, so the stats left over from the previous attempt do not
        // carry over.
        ResetCurrentMissionStats();
    }

  

    public void initializeCurrentMission()
    {
        // The table is static, so it can be null if this is called before any Awake has run. In
        // that case it is built on demand.
        if (mission == null)
        {
            InitializeMissions();
        }
        // Uses the same one-based mission number as the table. Valid values are 1 to 24; mission 1
        // reads mission[0].
        currentMission = new Mission (mission [UserPrefs.currentMissionNo - 1], this);
        // The kill and point totals start at zero on every new Mission, including replays.
        currentMission.enemyKilled = 0;
        currentMission.TotalEnemiesToKill = 0;
        currentMission.enemyKilledPoints = 0;
        currentMission.TotalEnemiesPointsToKill = 0;

    }

    /// <summary>
    /// Passes the call on to the current Mission, so callers need no instance of this class.
    /// </summary>
    public static void respawnRemainingEnemies(GameObject enemy)
    {
       currentMission.respawnRemainingEnemies(enemy);
    }
    public static void displayEnemyKill()
    {
        SingeltonBase<MenuManager>.Instance.displayEnemykillCount();
    }

    public static void attackHitReceived()
    {
        // Logged each time the player is hit.
        Debug.Log("mission failed: Suggestions inline");
        // Marks the failure, switches the game to the player-death sound state, and records why
        // the mission failed. Nothing here clears isHitByZombie.
        isHitByZombie = true;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERDEATHSOUND);
        missionFailedReason = Constants.MISSION_FAIL_ATTACKEDBYENEMY;

    }

    public static MissionControler.MissionType getMissionType()
    {

        return currentMission.MissionType;
    }

    public static MissionControler.EnemyFireRateLevel getEnemyFireRateLevel()
    {

        return currentMission.enemyFireRate;
    }

    public void CompleteMission()
    {
        // Runs only when the game is in neither LASTBULLETANIMATION nor LEVELCOMPLETE. The state
        // change below sets LEVELCOMPLETE, so later calls in the same run do nothing, such as when
        // both delayed-completion timers fire.
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LASTBULLETANIMATION && SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LEVELCOMPLETE)
        {
            // The overlay is set and the environment removed before the state change to
            // LEVELCOMPLETE.
            SingeltonBase<MenuManager>.Instance.SetOverlay();
            SingeltonBase<MenuManager>.Instance.DestroyEnv();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELSUCCESSSOUND, GameManager.GameState.LEVELCOMPLETE);
            // Progress moves only when the mission played is at or beyond the saved value. With
            // lastCompletedLevel 4, finishing mission 4 raises it to 5, while replaying mission 2
            // leaves it at 4. It goes up by one, not to the mission number.
            if (UserPrefs.currentMissionNo >= SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel)
            {
                SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel++;
            }
            // Saves whether or not progress moved, but only on the first successful completion of
            // a run.
            SingeltonBase<PlayerDataController>.Instance.Save();
        }
    }

    public void waitBeforeCompleteMission()
    {
        // Invoke counts scaled time, so at 0.7 the 2-second delay lasts about 2 / 0.7 ≈ 2.9 real
        // seconds.
        Time.timeScale = 0.7f;
        // The method is found by its name string, so renaming CompleteMission stops this call from
        // reaching it.
        Invoke("CompleteMission", 2f);
    }

    public void slowTimeBeforeCompleteMission()
    {
        Time.timeScale = 0.7f;
        // This is a shorter delay at the same slowed speed: 1.2 / 0.7 ≈ 1.7 real seconds before
        // completion.
        Invoke("CompleteMission", 1.2f);

    }

    public static  void LastBulletAnimation()
    {
        // Switching to LASTBULLETANIMATION makes CompleteMission skip its work while the game
        // stays in that state.
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LASTBULLETANIMATION);
        LastBullet = true;
    }
    public static void IncrimentHeadShot()
    {
        headShots++;
        // Each call raises both the per-run count and the lifetime count kept in UserPrefs.
        UserPrefs.enemiesHeadShotCount++;
    }

    public static void IncrimentTotalKills()
    {
        totalKills++;
        UserPrefs.totalEnemiesKilled++;
        // This method does not change enemyKilled or TotalEnemiesToKill. Another part of the game
        // must update them before calling it, or the final kill will not start the slow motion.
        if (currentMission.enemyKilled == currentMission.TotalEnemiesToKill && currentMission.IsObjectiveAciveDone)
        {
             LastBullet = true;
             // At 0.35, game time runs at about a third of real speed. The slowed time is left in
             // place here.
             Time.timeScale = 0.35f;
        }


    }

    public static void IncrimentTotalShots()
    {
        totalShots++;
    }

    public static void IncrimentTotalHits()
    {
        totalHits++;
    }

    public static void ResetCurrentMissionStats()
    {
        // Also marks the game as not over, so a new run starts clean. isHitByZombie and LastBullet
        // keep whatever value they had.
        GameManager.isGameOver = false;
        headShots = 0;
        totalKills = 0;
        totalShots = 0;
        totalHits = 0;
        missionFailedReason = string.Empty;
    }

    public static GameObject getCurrentLevelPrefab()
    {
        // Reads from currentMission, so it needs initializeCurrentMission to have run first.
        return currentMission.getLevelPrefab();
    }

    public static void setMissionFailedReason()
    {
        // Unlike attackHitReceived, this changes only the failure reason: no flag is set and no
        // sound state is changed.
        missionFailedReason = Constants.MISSION_FAIL_PLAYERDEAD;
    }
}
