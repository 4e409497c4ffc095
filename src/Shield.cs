/*
 * Holds one shield item's resistance value, id, price, name and sprite name as plain get/set
 * properties filled by the constructor; Price, Name and SpriteName override the Item base.
 */
using UnityEngine;

public class Shield : Item {



/// <summary>
/// Stored as given with no range check; the shop list in WeaponController passes values from -20 to
/// -75.
/// </summary>
private int damage; //how much resistance it has 
private int ID; //id to store resistance
public int Damage
{
	get{return damage;}
	set{damage = value;}
}

private int price; //price of shield

public int ShieldID
{
	get{return ID;}
	set{ID = value;}
}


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
	public Shield(int damage, int price_, string name_, string spriteName_, int ID_)
	{
		this.damage = damage;
		this.price = price_;
		this.name = name_;
		this.spriteName = spriteName_;
	    this.ID = ID_;



	}


}
