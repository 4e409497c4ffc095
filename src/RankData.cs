/*
 * Serializable per-rank entry that pairs an experience threshold with cash, gold and bullet
 * amounts.
 */
using UnityEngine;

[System.Serializable]
public class RankData
{
	public int ExperiencePoints;
	public int Cash;
	public int Gold;
	public int bullets;
	public RankData(int experiencePoints_, int cash_, int gold_, int bullets_)
	{
		ExperiencePoints = experiencePoints_;
		Cash = cash_;
		Gold = gold_;
		bullets = bullets_;
	}
}
