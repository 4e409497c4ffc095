/*
 * Armour shop entry that, on enable and on refresh, shows the saved shield level and price and
 * then dims or enables itself.
 */
using UnityEngine;

public class SheildItem : MonoBehaviour {

	public UILabel SheildLevelInventory;
    public UILabel priceLabel;
    public string message;
	public bool isUpgarde = false;
    public int price;
    [HideInInspector]
	public int level;
	PlayerData playerData;
	public UISprite bgSprite;
	public UISprite armerSprite;
	public BoxCollider bgCollider;

	void OnEnable()
	{
		playerData = PlayerDataController.Instance.playerData;
		refresh ();
	}
	public void refresh()
	{
		 level = playerData.PlayerSheildLevel;
		SheildLevelInventory.text = "[b]ARMOUR\nLV."+playerData.PlayerSheildLevel;
		priceLabel.text = string.Empty + price;
		if (isUpgarde == false) {
			// A refill is offered only while the shield value is below level times 20, so level 2
			// allows up to 40.
			if (playerData.PlayerSheildValue < (playerData.PlayerSheildLevel) * 20) {
				bgSprite.alpha = 1.0f;
				bgCollider.enabled = true;
			} else {
				bgSprite.alpha = 0.5f;
				bgCollider.enabled = false;
			}
		} else {
			if (playerData.PlayerSheildLevel >= 5) {
				bgSprite.alpha = 0.5f;
				bgCollider.enabled = false;
			} else {
				bgSprite.alpha = 1.0f;
			}
			if (armerSprite) {
				// Levels 0 to 3 use sprites 00 to 03, and level 4 and above all use 04.
				if (playerData.PlayerSheildLevel < 4) {
					armerSprite.spriteName = "0" + playerData.PlayerSheildLevel;
				} else {
					armerSprite.spriteName = "04";
				}
			}
		}
	}

}
