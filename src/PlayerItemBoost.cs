/*
 * Boost shop entry that shows its price on Start. Each time it is enabled, it checks whether the
 * saved player data already has this boost active. An owned boost has its collider turned off and
 * its selected marker shown, so it can no longer be picked.
 */
using UnityEngine;

public class PlayerItemBoost : MonoBehaviour {

	public int itemPrice;
	public InventoryMenuManager.BOOST_TYPES boostType;
	public UILabel priceLabel;
	public string PermanentMessage;
	public string message;
	public string priteName;
	public string BoostName;
	public UISprite selectedBoost;
	public BoxCollider boostCollider;

	void Start(){
		if (priceLabel) {
			priceLabel.text =  string.Empty + itemPrice;
		}
	}
	void OnEnable()
	{
		// The check runs only when a collider is assigned, because disabling the entry works
		// through that collider.
		if (boostCollider) {
			setBoostType (boostType);
		}
	}
	/// <summary>
	/// A boost type with no matching branch, or one the player does not own yet, leaves the entry
	/// unchanged.
	/// </summary>
	public void setBoostType(InventoryMenuManager.BOOST_TYPES id)
	{
		if (id == InventoryMenuManager.BOOST_TYPES.INFINITE_BULLETS && PlayerDataController.Instance.playerData.isInfiniteBullets) {
			disable ();
		} else if (id == InventoryMenuManager.BOOST_TYPES.AUTO_AIM && PlayerDataController.Instance.playerData.isAutoAim) {
			disable ();
		} else if (id == InventoryMenuManager.BOOST_TYPES.DOUBLE_CASH && PlayerDataController.Instance.playerData.isDoubleCash) {
			disable ();
		} else if (id == InventoryMenuManager.BOOST_TYPES.FIFTY_DAMAGE && PlayerDataController.Instance.playerData.isfiftyPercentDamage) {
			disable ();
		} else if (id == InventoryMenuManager.BOOST_TYPES.NO_RELOAD && PlayerDataController.Instance.playerData.isNoReload) {
			disable ();
		} else if (id == InventoryMenuManager.BOOST_TYPES.THIRTY_FIRE_RATE && PlayerDataController.Instance.playerData.isFireRatethirty) {
			disable ();
		}

	}
	void disable()
	{
		boostCollider.enabled = false;
		selectedBoost.enabled = true;
		selectedBoost.gameObject.SetActive (true);
	}
}
