/// <summary>
/// Enemy look, state, health and alert ranges. Name values are also the Resources paths of the
/// enemy prefabs (EnemySelfCreator), and MainScreenStatus.dinosSprites is indexed by the Name
/// ordinal, so Name keeps this order and stays within that array's 21 entries.
/// </summary>
public class EnemyEnums
{
	public enum Name
	{
		NONE, S_Blue, P_1, P_2, P_3, H_Purple, H_Gray, H_Red, BLUE_1, BLUE_2, BLUE_3,
		BLACK_1, BLACK_2, BROWN, GRAY, HAMMER_HEAD_SHARK, HOOK, BOSS
	}

	/// <summary>
	/// The first value is the state an enemy starts in unless its prefab sets another.
	/// </summary>
	public enum States
	{
		IDLE, WALK, RUN, ATTACK, BULLETHIT, GROWL, DEAD, CRAWL, LEGSHOT, WANDER, ESCAPE
	}

	public enum Health
	{
		SINGLE_SHOT, LOWEST, LOW, MEDIUM, HIGH, VERYHIGH, SUPER_HIGH, HULK, BOSS
	}

	public enum AlertRange
	{
		VERYSHORT, SHORT, MEDIUM, LONG
	}

	public enum BulletAlertRange
	{
		SHORT, MEDIUM, LONG
	}

	/// <summary>
	/// Anything other than BIG and MEDIUM gets the small scale.
	/// </summary>
	public enum Size
	{
		BIG, MEDIUM, SMALL
	}

	/// <summary>
	/// Cannon enemies never take the second idle variant, so the default is the plain one.
	/// </summary>
	public enum AnimationType
	{
		NORMAL, CANNON
	}

	public enum Damage { }
	public enum HitType { }
	public enum HitIndicatorType { }
	public enum MoveType { }
	public enum Type { }
}
