using UnityEngine;

/// <summary>
/// Medical kit pack in the shop list, e.g. 1 kit for 1250 shown as "medical-kit-pack3".
/// </summary>
public class HealthKit : Item {

private int amount; //the pack's effect, as a Shield's damage
private int kits; //kits in the pack, as in Constants.medicalKitPacks

private int price; //price of the pack
public override int Price
{
	get{return price;}
	set{price = value;}
}

private string name;
public override string Name
{
	get{return name;}
	set{name = value;}
}

private string spriteName;
public override string SpriteName
{
	get{return spriteName;}
	set{spriteName = value;}
}

	//PARAMETRIZED CONSTRUCOTR
	public HealthKit(int amount_, int price_, string name_, int kits_, string spriteName_)
	{
		this.amount = amount_;
		this.price = price_;
		this.name = name_;
		this.kits = kits_;
		this.spriteName = spriteName_;
	}
}
