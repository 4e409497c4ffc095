using System;

/// <summary>
/// A shop entry in WeaponController.itemsList: a gun (Weapon), a medical kit pack (HealthKit) or
/// armour (Shield).
/// </summary>
[Serializable]
public abstract class Item {

	public abstract int Price { get; set; }
	public abstract string Name { get; set; }
	public abstract string SpriteName { get; set; }
}
