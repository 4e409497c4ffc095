/*
 * Runs the confirmation popup for buying a boost. When the popup is shown, it animates in and
 * fills its labels and sprite from the boost that InventoryMenuManager.BuyBoost stored in
 * PlayerDataController.playerItemBoost. Yes returns to the state that was active before the popup,
 * charges the boost's price in gold, raises the matching flag on playerData and saves. No only
 * returns to that state. Without a stored boost, yes does nothing.
 */
using UnityEngine;

public class BoostConfirm : MonoBehaviour {
	public UILabel PMessageLabel;
	public UILabel MessageLabel;
	public UILabel PriceLabel;
	public UILabel BoostNameLabel;
	public UISprite boostSprite;
	public TweenScale tweenScale;
	public TweenRotation tweenRotation;

	// It is the BUYBOOST state's popup; on the main menu's own popup list it must not take the main
	// menu's place in MenuManager.
	void Start () {
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.BUYBOOST)
			sendReferenceToMenuManager();
	}

	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);
	}

	/// <summary>
	/// The open tweens play forward each time the popup is enabled, and playHideAnimation plays the
	/// same tweens backwards. With no stored boost, the labels keep whatever text they showed last.
	/// </summary>
	void OnEnable(){
		tweenScale.Play();
		tweenRotation.Play();
		if(SingeltonBase<PlayerDataController>.Instance.playerItemBoost){
			PMessageLabel.text=SingeltonBase<PlayerDataController>.Instance.playerItemBoost.PermanentMessage;
			MessageLabel.text=SingeltonBase<PlayerDataController>.Instance.playerItemBoost.message;
			PriceLabel.text=SingeltonBase<PlayerDataController>.Instance.playerItemBoost.itemPrice.ToString();
			BoostNameLabel.text=SingeltonBase<PlayerDataController>.Instance.playerItemBoost.BoostName;
			boostSprite.spriteName=SingeltonBase<PlayerDataController>.Instance.playerItemBoost.priteName;
		}
	}

	public void playHideAnimation(){
		
		tweenScale.PlayReverse();
		tweenRotation.PlayReverse();
	}
	
	public void ConfirmBoostBuy(){
		if(SingeltonBase<PlayerDataController>.Instance.playerItemBoost){
		
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			// The price is passed negated to setPlayerGold, e.g. -50 for a 50-gold boost.
			SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(-SingeltonBase<PlayerDataController>.Instance.playerItemBoost.itemPrice);
			SingeltonBase<MenuManager>.Instance.RefreshPlayerData(GameManager.GameState.INVENTORYSCREEN);


			// The boost's flag is set on playerData before Save, so the purchase is stored with
			// the saved data.
			setBoostType(SingeltonBase<PlayerDataController>.Instance.playerItemBoost.boostType);
			SingeltonBase<PlayerDataController>.Instance.Save();
			SingeltonBase<PlayerDataController>.Instance.playerItemBoost.setBoostType(SingeltonBase<PlayerDataController>.Instance.playerItemBoost.boostType);
		
		}
	}
	
	/// <summary>
	/// Leaves without charging anything: only the state changes, and the stored boost stays in
	/// PlayerDataController.
	/// </summary>
	public void cancelBoostBuy(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState());
	}

	/// <summary>
	/// Maps each boost type to one flag on playerData. It only ever sets a flag to true, so
	/// confirming a boost whose flag is already on leaves the flag on and still deducts the price.
	/// </summary>
	private void setBoostType(InventoryMenuManager.BOOST_TYPES id)
	{
		switch(id){
		case InventoryMenuManager.BOOST_TYPES.INFINITE_BULLETS:
			SingeltonBase<PlayerDataController>.Instance.playerData.isInfiniteBullets=true;
			break;
		case InventoryMenuManager.BOOST_TYPES.NO_RELOAD:
			SingeltonBase<PlayerDataController>.Instance.playerData.isNoReload=true;
			break;
		case InventoryMenuManager.BOOST_TYPES.AUTO_AIM:
			SingeltonBase<PlayerDataController>.Instance.playerData.isAutoAim=true;
			break;
		case InventoryMenuManager.BOOST_TYPES.DOUBLE_CASH:
			SingeltonBase<PlayerDataController>.Instance.playerData.isDoubleCash=true;
			break;
		case InventoryMenuManager.BOOST_TYPES.FIFTY_DAMAGE:
			SingeltonBase<PlayerDataController>.Instance.playerData.isfiftyPercentDamage=true;
			break;
		case InventoryMenuManager.BOOST_TYPES.THIRTY_FIRE_RATE:
			SingeltonBase<PlayerDataController>.Instance.playerData.isFireRatethirty=true;
			break;
		}
	}
}
