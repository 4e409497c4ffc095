/*
 * Registers its GameObject with the shared MenuManager under the buy-package key, then writes
 * fixed caption text into three item labels. Clicks routed here do nothing.
 */
using UnityEngine;

public class BuyPackageMenuManager:IMenuManager {

	public GameObject priceLabel;
	public GameObject GunLabel;
	public GameObject ShieldLabel;
	public GameObject MedicalKitLabel;
	public GameObject GunLabelValue;
	public GameObject ShieldLabelValue;
	public GameObject MedicalKitLabelValue;
	// Use this for initialization
	void Awake () {
		sendReferenceToMenuManager ();
		setPackage ();
	}

	/// <summary>
	/// Only the three caption labels get text here; the price label and the three value labels keep
	/// whatever text they already have.
	/// </summary>
	private void setPackage(){
		MedicalKitLabel.GetComponent<UILabel> ().text = "MED-KITS";
		GunLabel.GetComponent<UILabel> ().text = "GUN";
		ShieldLabel.GetComponent<UILabel> ().text = "SHEILD";

	}

	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.BuyPackageMenuManager, this.gameObject);
	}

	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		
	}
}
