/*
 * Drives one level button: each time it is enabled it sets the lock, level and selection sprites
 * from saved progress and the current mission, and selecting it records the level and opens the
 * inventory screen when the level is unlocked.
 */
using UnityEngine;

public class LevelSelectionMenuListnerNew : MonoBehaviour {


	public GameObject lockedSprite;
	public GameObject SelectedSprite;
	/// <summary>
	/// Hidden from the Inspector, so it is only shown if code assigns it; a null sprite is skipped.
	/// </summary>
	[HideInInspector]
	public GameObject levelSprite;
	
	public int levelNumber;

	void OnEnable()
	{
		RefreshStatus ();
	}
	public void RefreshStatus()
	{
		// With 3 levels completed, levels 1 to 3 count as unlocked; sprites change only for
		// unlocked levels.
		if(SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel >= levelNumber)
		{
			if(lockedSprite!=null)
			{
				lockedSprite.SetActive(false);
			}
			
			if(levelSprite!=null)
			{
				levelSprite.SetActive(true);
			}
			
		}
		if (SelectedSprite != null) {
				
			if (UserPrefs.currentMissionNo == levelNumber) {
				SelectedSprite.SetActive (true);
			} else {
				
					
				SelectedSprite.SetActive (false);
					

			}
				
		}
	}
	
	public void SelectLevel()
	{
		// Stored even for a locked level, so the highlight can move there, but only unlocked
		// levels are saved and advance the screen.
		UserPrefs.currentMissionNo=levelNumber;
		
		if(UserPrefs.currentMissionNo <= SingeltonBase<PlayerDataController>.Instance.playerData.lastCompletedLevel)
		{
			UserPrefs.lastMissionSelected[UserPrefs.currentEnvironmentNo]=UserPrefs.currentMissionNo;
			
			UserPrefs.Save ();
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.INVENTORYSCREEN);
			
				
		}
	}
	
	
}
