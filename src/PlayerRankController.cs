/*
 * Singleton that tracks the player's experience and rank. It awards experience after play and
 * raises the rank one step when the saved total reaches the next threshold in rankData. Each award
 * is saved at once.
 */
using UnityEngine;
using DG.Tweening;

public class PlayerRankController :SingeltonBase<PlayerRankController> {

	//---------[UI Elements]------------//
	public RankData[] rankData;
	public int currentRank = 1;

	//---------[Player Rank]----------------//
	public bool isRankUp = false;
	public long ExpPoints = 0;


	#region START;
	void Start()
	{
	    ExpPoints = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerExperiencePoints();
		currentRank = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank();
	}
	#endregion


	#region PlayerExperiencePoints;
	public void calculatePlayerExperiencePoints(int accuracy, int headshots)
	{
		// Accuracy 80 with 4 headshots gives 80 + 75 + 12 = 167, which is added to the saved
		// total. The field keeps only this award.
		ExpPoints = accuracy + 75 + (headshots*3);
        SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerExperiencePoints(ExpPoints);
        SingeltonBase<PlayerDataController>.Instance.Save();
	}
	#endregion


	#region PlayerRankUP;
	public void RankUpCheck()
	{
		if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() < 10) {
          // rankData is indexed by the current rank, so rankData[r] holds the threshold to leave
          // rank r. Ranks stop rising at 10, and from then on isRankUp keeps its last value.
          if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerExperiencePoints() >= rankData[SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank()].ExperiencePoints)
            {
              SingeltonBase<PlayerDataController>.Instance.playerData.incrementRank();
				currentRank = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank();
				isRankUp = true;
			} else {
				isRankUp = false;
			}
		}
	}
	#endregion
}//class
