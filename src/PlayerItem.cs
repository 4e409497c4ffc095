/*
 * Shop item that fills its count and price labels once in Start, so a count of 5 shows as +5. A
 * label that is not assigned is skipped.
 */
using UnityEngine;

public class PlayerItem : MonoBehaviour {

	public int itemCount;
	public int itemPrice;
	public string spriteName;
	public bool isGernadeItem = false;
	public UILabel countLabel;
	public UILabel priceLabel;

	void Start()
	{
		if (countLabel) {
			countLabel.text = "+" + itemCount;
		}
		if (priceLabel) {
			priceLabel.text = string.Empty + itemPrice;
		}
	}
}
