/*
 * Fills the shop grid with one stats tile per weapon from a Resources prefab, showing each gun's
 * sprite, name, price or Use label and bars for range, power and fire rate. The mission's
 * recommended weapon is moved to the second tile, and the weapon it displaces takes its slot. Each
 * tile is named with the 1-based id it shows, so GunShopMenuManager and setBuyBtnStats can parse
 * it back. Every Use button reports to the GunShopMenuManager on this same GameObject, so both
 * components must sit together.
 */
using UnityEngine;
using SgLib;

public class GunShopStatus : MonoBehaviour {

	public GameObject Grid;
	
	float rangeScale, fireRate, power;


	public UIPanel panel;

	void Start () {
		setStats ();
	}

	void setPanelSeting() {
		if(panel){

			float width = Screen.width;
			width = width - width * 0.05f;
			float center = width/2;
			Debug.Log("Center = " + center + "Wi" + width);
			panel.clipRange = new Vector4(center,panel.clipRange.y,width,panel.clipRange.w);
		}
	}
	/// <summary>
	/// Sets the stats.
	/// </summary>
	public void setStats()
	{
		// currentMissionNo and the recommended id are both 1-based, while setWeapon takes a
		// 0-based index.
		int recommendedWeaponId = MissionManager.mission[UserPrefs.currentMissionNo-1].recommendedItems[0];

		for (int i = 0; i < WeaponController.weaponsList.Length; i++)
		{

			GameObject weaponStats = Instantiate(Resources.Load("Menus_/weaponStats") as GameObject);
			weaponStats.transform.parent = Grid.transform;

			weaponStats.transform.localScale = new Vector3(1,1,1);
			weaponStats.transform.position = new Vector3(weaponStats.transform.position.x, weaponStats.transform.position.y, 0);

			weaponStats.transform.FindChild("status").GetComponent<UILabel>().enabled = false;




			// Example with recommended id 4: tile 1 shows index 3 named "4", tile 3 shows index 1
			// named "2", and every other tile shows index i named i+1. With recommended id 2 only
			// this branch matches, so nothing is swapped.
			if(i == 1){	
				setWeapon(weaponStats, recommendedWeaponId -1);
				weaponStats.transform.name = ""+recommendedWeaponId;

				if(!UserPrefs.transitionFromBuyGun){
				weaponStats.transform.FindChild("status").GetComponent<UILabel>().enabled = true;
				weaponStats.transform.FindChild("Recommended").GetComponent<UISprite>().enabled = true;
				weaponStats.transform.FindChild("Use").FindChild("glow").transform.gameObject.SetActive(true);
				}
			}
			else if(i == recommendedWeaponId -1)
			{
				setWeapon(weaponStats,1);
				weaponStats.transform.name = "2";
			}
			else
			{
				weaponStats.transform.name = ""+(i+1);
				setWeapon(weaponStats,i);
			}

			weaponStats.transform.FindChild("Use").GetComponent<BtnEventListener>().manager = gameObject.GetComponent<GunShopMenuManager>();
			

			weaponStats.transform.localScale = new Vector3(.975f,.975f,.975f);
		}
	}

	/// <summary>
	/// number is a 0-based index into weaponsList; the sprite name and the unlock check use
	/// number+1, the 1-based id.
	/// </summary>
	void setWeapon(GameObject weaponStat, int number)
	{
		weaponStat.transform.FindChild("gun").GetComponent<UISprite>().spriteName = "" + ((number +1));
		weaponStat.transform.FindChild("gun").GetComponent<UISprite>().MakePixelPerfect();
		weaponStat.transform.FindChild("name").GetComponent<UILabel>().text =WeaponController.weaponsList[number].WeaponDescription;

		if(WeaponController.IsWeaponUnlocked(number +1))
		{
			weaponStat.transform.FindChild("Use").FindChild("use").GetComponent<UILabel>().text = "Use";
		}
		else
		{
			weaponStat.transform.FindChild("Use").FindChild("dollar").GetComponent<UISprite>().enabled = true;
			weaponStat.transform.FindChild("Use").FindChild("use").GetComponent<UILabel>().text =  ""+ WeaponController.weaponsList[number].Price;

		}

		UISprite sprite;
		float ActualScale;

		sprite = weaponStat.transform.FindChild("RangeFG").GetComponent<UISprite>();
		ActualScale = weaponStat.transform.FindChild("RangeFG").transform.localScale.x;
		//range	
		this.setBarValue(sprite,WeaponController.weaponsList[number].FireRange,ActualScale,80);

		sprite = weaponStat.transform.FindChild("PowerFG").GetComponent<UISprite>();
		ActualScale = weaponStat.transform.FindChild("PowerFG").transform.localScale.x;
		//power	
		this.setBarValue(sprite,WeaponController.weaponsList[number].Damage,ActualScale,150);

		// The bar uses 1/FireRate, so a smaller FireRate gives a longer bar; a FireRate of 0.2
		// gives 5, half of the maximum of 10.
		sprite = weaponStat.transform.FindChild("FireRateFG").GetComponent<UISprite>();
		ActualScale = weaponStat.transform.FindChild("FireRateFG").transform.localScale.x;
		//fire rate	
		this.setBarValue(sprite,1 / WeaponController.weaponsList[number].FireRate,ActualScale,10);
	}

	/// <summary>
	/// Sets the rangescales of the graphs
	/// </summary>
	void setBarValue(UISprite sprite, float value, float actualScale, int maxValue)
	{
		// The bar width is value/maxValue of the prefab's own width; for example, FireRange 40 on
		// a maximum of 80 with a prefab x scale of 200 gives 100. Values above maxValue are not
		// capped, so the bar grows past its full length.
		float scale = value / maxValue * actualScale;
		if(scale < 0)	//just a precaution. 
			scale = 0;
		sprite.transform.localScale = new Vector3(scale, sprite.transform.localScale.y, sprite.transform.localScale.z);
	}

	public void setBuyBtnStats()
	{
		GameObject[] BuyButtons = GameObject.FindGameObjectsWithTag("Weaponss");
		foreach(GameObject btn in BuyButtons)
		{
			// Here the whole parent name is parsed as the id, which matches the names setStats
			// gives; only locked-to-unlocked changes are applied.
			int index = int.Parse(btn.transform.parent.name);
			if(WeaponController.IsWeaponUnlocked(index))
			{
				btn.transform.FindChild("dollar").GetComponent<UISprite>().enabled = false;
				btn.transform.FindChild("use").GetComponent<UILabel>().text = "Use";

			}
		}

	}
}
