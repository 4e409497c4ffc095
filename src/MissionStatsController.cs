using UnityEngine;

/// <summary>
/// Shows the selected mission's briefing and rewards on the main menu.
/// </summary>
public class MissionStatsController : MonoBehaviour {

	public UILabel description;
	public UILabel goldReward;
	public UILabel cashReward;

	public void setStats () {
		MissionControler.MissionInfo info = MissionManager.mission[UserPrefs.currentMissionNo - 1];
		description.text = info.missionDescription;
		goldReward.text = info.gold.ToString ();
		cashReward.text = info.cashToEarn.ToString ();
	}
}
