/// <summary>
/// One reward bundle, an amount per kind in the order of RewardsType's identifiers; -1 means none
/// of that kind, e.g. (-1, 500, 4, -1) is 500 cash and 4 gold.
/// </summary>
[System.Serializable]
public class UserReward
{
	public int Weapon;
	public int Cash;
	public int Gold;
	public int MedicalKit;
	public UserReward(int weapon_, int cash_, int gold_, int medicalKit_)
	{
		Weapon = weapon_;
		Cash = cash_;
		Gold = gold_;
		MedicalKit = medicalKit_;
	}
}
