/*
 * Shows a package's amount and price, both looked up by packageId from GameManager when the item
 * starts.
 */
using UnityEngine;

public class PlayerItemTypeStore : MonoBehaviour {

    public int packageId;
	public UILabel countLabel;
	public UILabel priceLabel;


	void Start()
	{
	    if (countLabel)
	    {
	        countLabel.text = "+" + SingeltonBase<GameManager>.Instance.GetPackageAmount(packageId).ToString("n0");
	    }
        if (priceLabel)
        {
            float itemPrice = SingeltonBase<GameManager>.Instance.GetPackagePrice(packageId);

            // The price is divided by 100 as a float, so 199 shows as 1.99.
            priceLabel.text = string.Empty + (itemPrice/100);
        }
	}
}
