using UnityEngine;

/// <summary>
/// Subclasses supply both properties, and the protected fields are there to back them.
/// </summary>
public abstract class RewardsType
{
	
	protected UserReward reward;
	protected int Level;
	/// <summary>
	/// Reward Identifier 
	/// 1 - Weapon
	/// 2 - Cash
	/// 3 - Gold
	/// 4 - Medical Kit
	/// 5 - Armor
	/// 6 - Grenades
	/// 7 - Freezer
	/// 8 - Revive
	/// </summary>
	public abstract UserReward Reward_ { set; get; }
	public abstract int LevelNo { set; get; }
}
