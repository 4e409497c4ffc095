/*
 * Mission wraps a MissionControler.MissionInfo record and tracks the progress of one play-through:
 * kills, kill points and enemies that reach their destination. Most public properties read and
 * write the matching missionInfo field directly. The kill-handling methods add to a counter and,
 * once the configured target is met, call the MenuManager singleton to end player control and
 * start MissionManager.LastBulletAnimation. respawnRemainingEnemies also marks the game complete
 * on a boss kill and awards power points through HudMenuManager. enemyReached counts arrivals
 * inside a two-second timing window and sets a failure reason after three.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Mission : MonoBehaviour
{
    private const int MAX_RANDOM_ENEMY_VARIATIONS_EASY = 1;
    private const int MAX_RANDOM_ENEMY_VARIATIONS_MEDIUM = 2;
    private const int MAX_RANDOM_ENEMY_VARIATIONS_HARD = 3;

    private const int MAX_LIMIT_FOR_REPOSITIONING = 10;
    private const int MAX_LIMIT_FOR_REPOSITIONING_FOR_TIMED_LEVELS = 20;

    public MissionControler.MissionInfo missionInfo;
    public Transform playerPositionTransform;

    private MissionManager manager;
    private MissionControler.PlayerPosition playerPosition;
    private MissionControler.GunType gunType;

    private int leftToActivate;
    private int leftToSpawnOnMap;
    private int leftToReposition;

    private GameObject[] enemyVisible;
    private GameObject[] enemyInvisible;
    private GameObject[] enemyDestinationPos;
    private Stack<GameObject> standAloneEnemiesStack;
    private Stack<GameObject> enemyInvisibleStack;
    private GameObject[] enemyInvisiblePos;

    private Transform levelPrefab;
    /// <summary>
    /// Set once in the constructor to a random value from 0 to 3.
    /// </summary>
    public int gangestar1Count;
    public int gangestarCount;
    /// <summary>
    /// Incremented by both LevelComplete and respawnRemainingEnemies and compared with
    /// TotalEnemiesToKill; it is never reset here, so the count lasts for the life of this object.
    /// </summary>
    public int enemyKilled;
    /// <summary>
    /// Running total of kill points that LevelCompleteByPoints compares with
    /// TotalEnemiesPointsToKill.
    /// </summary>
    public int enemyKilledPoints;
    public GameObject currentLevelPrefab;
    /// <summary>
    /// Arrival count kept by enemyReached; when it is zero, the next arrival starts the escape
    /// timer.
    /// </summary>
    public int numberOfEnemiesReachedDestination;
    /// <summary>
    /// Time.time of the first arrival, the base of the two-second window in enemyReached.
    /// </summary>
    private float timeDelayForEnemyEscape;

    /// <summary>
    /// Static and backed by the WeaponController singleton, so the value is shared by all missions
    /// rather than stored per instance.
    /// </summary>
    public static bool IsFireFirst
    {
        get
        {
            return SingeltonBase<WeaponController>.Instance.IsFirstFire;
        }
        set
        {
            SingeltonBase<WeaponController>.Instance.IsFirstFire = value;
        }
    }

    public string Name
    {
        get
        {
            return missionInfo.name;
        }
        set
        {
            missionInfo.name = value;
        }
    }

    public int TotalTime
    {
        get
        {
            return missionInfo.totalTime;
        }
        set
        {
            missionInfo.totalTime = value;
        }
    }

    public int TotalEnemiesToKill
    {
        get
        {
            return missionInfo.totalEnemiesToKill;
        }
        set
        {
            missionInfo.totalEnemiesToKill = value;
        }
    }

    public int TotalEnemiesPointsToKill
    {
        get
        {
            return missionInfo.totalEnemiesPointsToKill;
        }
        set
        {
            missionInfo.totalEnemiesPointsToKill = value;
        }
    }

    public int MaxEnemiesActive
    {
        get
        {
            return missionInfo.maxEnemiesActive;
        }
        set
        {
            missionInfo.maxEnemiesActive = value;
        }
    }

    public MissionControler.MissionType MissionType
    {
        get
        {
            return missionInfo.missionType;
        }
        set
        {
            missionInfo.missionType = value;
        }
    }

    /// <summary>
    /// Maps to missionInfo.gold, not to a field named after skulls.
    /// </summary>
    public int SkullsToUnlock
    {
        get
        {
            return missionInfo.gold;
        }
        set
        {
            missionInfo.gold = value;
        }
    }

    public int CashToEarn
    {
        get
        {
            return missionInfo.cashToEarn;
        }
        set
        {
            missionInfo.cashToEarn = value;
        }
    }

    public int EnergyToConsume
    {
        get
        {
            return missionInfo.energyToConsume;
        }
        set
        {
            missionInfo.energyToConsume = value;
        }
    }

    public int[] RecommendedWeapons
    {
        get
        {
            return missionInfo.recommendedItems;
        }
        set
        {
            missionInfo.recommendedItems = value;
        }
    }

    public MissionControler.MissionTime MissionTime
    {
        get
        {
            return missionInfo.time;
        }
        set
        {
            missionInfo.time = value;
        }
    }

    public MissionControler.PlayerPosition PlayerPosition
    {
        get
        {
            return missionInfo.position;
        }
        set
        {
            missionInfo.position = value;
        }
    }

    public MissionControler.GunType GunType
    {
        get
        {
            return missionInfo.guntype;
        }
        set
        {
            missionInfo.guntype = value;
        }
    }

    public int TotalEnemiesOnMap
    {
        get
        {
            return missionInfo.totalEnemiesOnMap;
        }
        set
        {
            missionInfo.totalEnemiesOnMap = value;
        }
    }

    public bool IsNavigationActive
    {
        get
        {
            return missionInfo.isNavigationActive;
        }
        set
        {
            missionInfo.isNavigationActive = value;
        }
    }

    /// <summary>
    /// Reads missionInfo.isObjective, the same flag respawnRemainingEnemies checks through
    /// MissionManager.currentMission.
    /// </summary>
    public bool IsObjectiveAciveDone
    {
        get
        {
            return missionInfo.isObjective;
        }
        set
        {
            missionInfo.isObjective = value;
        }
    }

    public bool IsSuccessUponTimeEnd
    {
        get
        {
            return missionInfo.successUponTimeEnd;
        }
        set
        {
            missionInfo.successUponTimeEnd = value;
        }
    }

    public MissionControler.EnemyFireRateLevel enemyFireRate
    {
        get
        {
            return missionInfo.fireRate;
        }
        set
        {
            missionInfo.fireRate = value;
        }
    }

    public MissionControler.EnemyStartingStance enemyStartingStance
    {
        get
        {
            return missionInfo.enemyStartingStance;
        }
        set
        {
            missionInfo.enemyStartingStance = value;
        }
    }

    public int TotalStandaloneEnemies
    {
        get
        {
            return missionInfo.totalStandaloneEnemies;
        }
        set
        {
            missionInfo.totalStandaloneEnemies = value;
        }
    }

    public Mission(MissionControler.MissionInfo missionInfo, MissionManager manager)
    {
        this.missionInfo = missionInfo;
        this.manager = manager;
        // The integer overload of Random.Range excludes its upper bound, so the result is 0, 1, 2
        // or 3.
        this.gangestar1Count = UnityEngine.Random.Range(0, 4);
        
        // The value 10 is only the starting capacity; the stack grows past it as needed.
        standAloneEnemiesStack = new Stack<GameObject>(10);
    }

    public void play(string missionToLoad, GameObject levelPrefab)
    {
        // The returned instance is not kept, and currentLevelPrefab is left unchanged.
        GameObject.Instantiate(levelPrefab);
        MissionManager.LastBullet = false;
    }

    public void LevelComplete()
    {
        try
        {
            // One call counts one kill. Because the test is >=, every call at or past the target
            // runs the end-of-level steps again; with a target of 5, the fifth and each later call
            // trigger them.
            enemyKilled++;
            if (enemyKilled >= TotalEnemiesToKill)
            {
                SingeltonBase<MenuManager>.Instance.deactivateBloodSprites();
                SingeltonBase<MenuManager>.Instance.disableControlsOnLevelEnd();

                MissionManager.LastBulletAnimation();
            }
        }
        catch (System.Exception e)
        {
            // Any exception from the menu calls is logged and swallowed, so the caller carries on.
            Debug.Log("Exception caught" + e);
        }
    }

    //Level complete as per assigned kill points
    public void LevelCompleteByPoints(int killPoints)
    {
        try
        {
            // Points add up across calls. With a target of 100 and kills worth 40, 40 and 30, the
            // totals are 40, 80 and 110, so the third call ends the level.
            enemyKilledPoints += killPoints;
            if (enemyKilledPoints >= TotalEnemiesPointsToKill)
            {
                SingeltonBase<MenuManager>.Instance.deactivateBloodSprites();
                SingeltonBase<MenuManager>.Instance.disableControlsOnLevelEnd();

                MissionManager.LastBulletAnimation();
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("Exception caught" + e);
        }
    }

    public void respawnRemainingEnemies(GameObject diedEnemy)
    {
        try
        {
            this.enemyKilled++;
            // The objective flag comes from MissionManager.currentMission, not from this instance,
            // so the two must refer to the same mission for the check to match this counter.
            if (enemyKilled >= TotalEnemiesToKill && MissionManager.currentMission.missionInfo.isObjective)
            {
                SingeltonBase<MenuManager>.Instance.disableControlsOnLevelEnd();
                MissionManager.LastBulletAnimation();
                
            }
            else if (diedEnemy.GetComponent<EnemyController>().isBoss)
            {
                // This branch runs only when the kill-target test fails. A boss kill that also
                // meets the target takes the first branch and leaves isGameComplete unset.
                GameManager.isGameComplete = true;
                SingeltonBase<MenuManager>.Instance.disableControlsOnLevelEnd();
            }
        }
        catch (System.Exception e)
        {

            Debug.Log("Exception caught" + e);
        }
        // This sits outside the try, so points are still awarded after a caught exception; they
        // are skipped only while a revive is in progress.
        if (!MissionEndMenuManager.isRevivePlayer)
        {
            //Adding power ponits to the player
            if(UserPrefs.currentMissionNo == 2)
            {
                // Mission number 2 always gives 110 points. In other missions, Random.Range(60,
                // 80) with integers gives 60 to 79.
                HudMenuManager.instance.addPowerPoints(110, diedEnemy.transform.position);
            }
            else
            {
                HudMenuManager.instance.addPowerPoints(UnityEngine.Random.Range(60, 80), diedEnemy.transform.position);
            }
            
        }
    }
    private int getRandomNumber(int maxValue)
    {
        // The integer Random.Range gives 1 to maxValue inclusive: with maxValue 3 the result is
        // 1, 2 or 3.
        return UnityEngine.Random.Range(1, maxValue + 1);
    }

    public void enemyReached()
    {
        // On the first arrival, say at t = 10, the time is recorded and the count becomes 1; the
        // check below fails on that same call.
        if (numberOfEnemiesReachedDestination == 0)
        {
            timeDelayForEnemyEscape = Time.time;
            numberOfEnemiesReachedDestination++;
        }
        // Arrivals before t = 12 add nothing. Each later call adds one, so the third counted
        // arrival needs at least two more calls at or after t = 12.
        if (Time.time >= timeDelayForEnemyEscape + 2f)
        {
            numberOfEnemiesReachedDestination++;
        }

        // This only records the reason string; every call once the count reaches 3 sets it again.
        if (numberOfEnemiesReachedDestination >= 3)
        {
            Debug.Log("=======Enemies have escaped=======");
            MissionManager.missionFailedReason = "Enemies managed to escape";
        }
    }

    /// <summary>
    /// Returns the field as last assigned from outside, since play does not set it.
    /// </summary>
    public GameObject getLevelPrefab()
    {
        return currentLevelPrefab;
    }
}
