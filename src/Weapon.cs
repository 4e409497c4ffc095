/*
 * Stores one weapon's stats and display data as plain get/set properties over private fields,
 * filled by the long constructor. The WeaponController lists build the instances, SoldierCameraCS
 * reads ZoomValue for the field of view, and the reload code in WeaponController resets
 * RemainingBullets to AmmoCapacity.
 */
using UnityEngine;


[System.Serializable]
public class Weapon : Item
{

    //general info 
    string name; //name of weapon
    float damage; // damage it cause
    /// <summary>
    /// In seconds: WeaponController waits this long before starting the reload animation, and its
    /// fire-rate coroutine waits it before re-enabling fire.
    /// </summary>
    float fireRate; //how fast it shoot
    /// <summary>
    /// In seconds: the reload coroutine waits this long before re-enabling fire and refilling the
    /// magazine.
    /// </summary>
    float reloadSpeed; //much time it takes to reload weapon
    /// <summary>
    /// Written to the Animator integer "WeaponSelect" to pick the rig's animation set.
    /// </summary>
    int animValue; // value for animation
    int ammoCapacity; //how much capacity weapon has
    /// <summary>
    /// Set to AmmoCapacity when a reload finishes.
    /// </summary>
    int remainingBullets; //remaining bullets
    /// <summary>
    /// Every entry in the shown weapon lists passes -1.
    /// </summary>
    int totalAmmo; //total ammo spending in this weapon
    string weaponDescription; //rule of weapon
    int price;//how expensive this weapon is

    /// <summary>
    /// Every shown entry is ASSUALT; WaitForGunFlare acts only on SNIPER.
    /// </summary>
    MissionControler.GunType gunType; //type of weapon(assault,sniper etc)
    bool active; //is activated

    //zoom camera info
    float zoomValue; //distance camera will move while zooming
    string aimZoomImage; //zoom sprite shown in HUD
    string hudSpriteName; //spriteName
    float fireRange; //range of weapon
    //

    private string spriteName;
    /// <summary>
    /// Not unique: the Pistol and Defender entries both pass 1.
    /// </summary>
    private int ID;//weapon Id
    //


    //parameterized constructor
    public Weapon(string name, float damage, float fireRate, float reloadSpeed, int ammoCapacity, int totalAmmo, int remainingBullets, int price, int animValue, MissionControler.GunType gunType, string weaponDescription, bool active, float zoomValue, string aimZoomImage, string hudSpriteName, float fireRange, string spriteName_,int ID_)
    {
        // The this. prefix is needed because the parameters share the field names.
        this.name = name;
        this.damage = damage;
        this.fireRate = fireRate;
        this.reloadSpeed = reloadSpeed;

        this.ammoCapacity = ammoCapacity;
        this.totalAmmo = totalAmmo;
        this.remainingBullets = remainingBullets;
        this.weaponDescription = weaponDescription;
        this.price = price;
        this.animValue = animValue;
        this.gunType = gunType;
        this.active = active;
        this.zoomValue = zoomValue;
        this.aimZoomImage = aimZoomImage;
        this.hudSpriteName = hudSpriteName;
        // Assigned through the property; the setter only stores the value, so the effect is the
        // same as a direct field write.
        FireRange = fireRange;
        this.spriteName = spriteName_;
        this.ID = ID_;
    }

    Weapon()
    { //for serialization

    }


    public int WeaponID
    {
        get { return ID; }
        set { ID = value; }
    }


    public int AmmoCapacity
    {
        get { return ammoCapacity; }
        set { ammoCapacity = value; }
    }

    public float Damage
    {
        get { return damage; }
        set { damage = value; }
    }
    public float FireRange
    {
        get { return fireRange; }
        set { fireRange = value; }
    }

    public float FireRate
    {
        get { return fireRate; }
        set { fireRate = value; }
    }

    /// <summary>
    /// WeaponSwitcher matches gun object tags against this name.
    /// </summary>
    public override string Name
    {
        get { return name; }
        set { name = value; }
    }



    public float ReloadSpeed
    {
        get { return reloadSpeed; }
        set { reloadSpeed = value; }
    }

    public int TotalAmmo
    {
        get { return totalAmmo; }
        set { totalAmmo = value; }
    }

    public int RemainingBullets
    {
        get { return remainingBullets; }
        set { remainingBullets = value; }
    }

    public override int Price
    {
        get { return price; }
        set { price = value; }
    }

    public int AnimValue
    {
        get { return animValue; }
        set { animValue = value; }
    }

    public MissionControler.GunType GunType
    {
        get { return gunType; }
        set { gunType = value; }
    }

    public bool Active
    {
        get { return active; }
        set { active = value; }
    }

    public float ZoomValue
    {
        get { return zoomValue; }
        set { zoomValue = value; }
    }

    public string AimZoomImage
    {
        get { return aimZoomImage; }
        set { aimZoomImage = value; }
    }

    public string HudSpriteName
    {
        get { return hudSpriteName; }
        set { hudSpriteName = value; }
    }

    public string WeaponDescription
    {
        get { return weaponDescription; }
        set { weaponDescription = value; }

    }

    public override string SpriteName
    {
        get { return spriteName; }
        set { spriteName = value; }
    }
}
