/*
 * Sets up the mission-select map for the current environment. On Start it seeds first-run progress
 * (mission 1 played and unlocked, weapon 1 unlocked and selected) and saves it. It then fills each
 * level node with a sprite, a two-digit number, a lock and a selection marker. The static helpers
 * search the played and unlocked tables in UserPrefs, and SetGunsStatus labels each node's gun
 * button using WeaponController.
 */
using UnityEngine;

public class MainScreenStatus : MonoBehaviour
{

    /// <summary>
    /// Indexed by the integer value of a mission's first DinoNames entry, so this order must match
    /// that enum.
    /// </summary>
    string[] dinosSprites = new string[] { "compsognathus_", "diplodocus_", "parasaurolophus_", "spinosaurus_", "stegosaurus_", "tyrannosaurus_", "velociraptor_" ,
    "elephant", "wolf", "lion", "tiger", "bear", "stag", "cheetah", "honeybadger", "buffalo", "hare", "fox", "zebra","rhino","rabbit"};

    public GameObject[] levels;

    // Use this for initialization
    void Start()
    {
        #region Set Mission 1 as unlocked 
        // Runs only while the current environment has no unlocked levels, so each environment is
        // seeded once.
        if (UserPrefs.unlockedLevelsCount[UserPrefs.currentEnvironmentNo] == 0)
        {
            UserPrefs.playedLevels[UserPrefs.currentEnvironmentNo, 0] = 1;
            UserPrefs.playedLevelsCount[UserPrefs.currentEnvironmentNo]++;
            UserPrefs.unlockedLevels[UserPrefs.currentEnvironmentNo, 0] = 1;
            UserPrefs.unlockedLevelsCount[UserPrefs.currentEnvironmentNo]++;
            UserPrefs.Save();
        }
        #endregion

        #region Set Weapons 1 as selected 
        // Replaces any selection with the single weapon 1, and runs only while no weapon is
        // unlocked.
        if (UserPrefs.unlockedWeaponsCount == 0)
        {
            UserPrefs.unlockedWeapons[0] = 1;
            UserPrefs.unlockedWeaponsCount = 1;
            UserPrefs.selectedWeapons = new int[1];
            UserPrefs.selectedWeapons[0] = 1;
            UserPrefs.Save();
        }
        #endregion
        //Set Mission Details to mission nodes
        setMissionDetails();
    }

    public void setMissionDetails()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // MissionManager.mission needs at least as many entries as levels. Each node needs
            // children named dino, levelNo, lock (1) and select, or FindChild fails.
            levels[i].transform.FindChild("dino").GetComponent<UISprite>().spriteName = dinosSprites[MissionManager.mission[i].DinoNames[0].GetHashCode()];
            levels[i].transform.FindChild("dino").GetComponent<UISprite>().MakePixelPerfect();
            // Zero-pads single digits: i = 8 gives 09, and i = 9 gives 10.
            if (i < 9)
            {
                levels[i].transform.FindChild("levelNo").GetComponent<UILabel>().text = "0" + (i + 1).ToString();
            }
            else
            {
                levels[i].transform.FindChild("levelNo").GetComponent<UILabel>().text = "" + (i + 1).ToString();
            }
            // The lock sprite is only ever hidden here, never re-enabled.
            if (LevelIsUnlocked(i + 1, UserPrefs.currentEnvironmentNo))
            {
                levels[i].transform.FindChild("lock (1)").GetComponent<UISprite>().enabled = false;
            }
            if (i + 1 == UserPrefs.currentMissionNo)
            {
                levels[i].transform.FindChild("select").GetComponent<UISprite>().enabled = true;
            }
            else
            {
                levels[i].transform.FindChild("select").GetComponent<UISprite>().enabled = false;
            }
        }
    }





    /// <summary>
    /// Labels each mission's recommended-gun button: EQUIPPED for the selected weapon, EQUIP for
    /// another unlocked one, BUY otherwise.
    /// </summary>
    public void SetGunsStatus()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // recommendedItems is indexed by the environment number, not by the mission.
            int item = MissionManager.mission[i].recommendedItems[UserPrefs.currentEnvironmentNo];
            foreach (BtnEventListener btn in levels[i].GetComponentsInChildren<BtnEventListener>())
            {
                if (btn.btnName == ButtonNames.ButtonName.BUYGUN)
                {
                    btn.GetComponentInChildren<UILabel>().text = WeaponController.IsWeaponSelected(item) ? "EQUIPPED" : WeaponController.IsWeaponUnlocked(item) ? "EQUIP" : "BUY";
                }
            }
        }
    }

    //METHODS

    public static bool LevelIsPlayed(int levelNo, int environmentNo)
    {
        // Searches only the first entries of the row, as many as the current environment's played
        // count.
        for (int i = 0; i < UserPrefs.playedLevelsCount[UserPrefs.currentEnvironmentNo]; i++)
        {
            if (UserPrefs.playedLevels[environmentNo, i] == levelNo)
            {
                return true;
            }
        }
        return false;
    }

    public static bool LevelIsUnlocked(int levelNo, int environmentNo)
    {
        // This will handle the case of in first mission in every zone
        if (levelNo == 1)
        {
            return true;
        }

        // Same bounded search as LevelIsPlayed, over the unlocked table and the current
        // environment's unlocked count.
        for (int i = 0; i < UserPrefs.unlockedLevelsCount[UserPrefs.currentEnvironmentNo]; i++)
        {
            if (UserPrefs.unlockedLevels[environmentNo, i] == levelNo)
            {
                return true;
            }
        }
        return false;
    }
}
