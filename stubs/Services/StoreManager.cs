// Stand-in for the game's billing wrapper (StoreManager); no store can be reached here. Every
// purchase answers unpaid through the game's own callback, GameManager.PurchaseProductResult; only a
// test's own call may set answerPaid. Restoring restores nothing.
using UnityEngine;

public class StoreManager : SingeltonBase<StoreManager> {

	internal static bool answerPaid;

	public void PurchasePackage (string productId) {
		Debug.Log ("StoreManager: purchase " + productId + (answerPaid ? ": paid" : ": not paid"));
		SingeltonBase<GameManager>.Instance.PurchaseProductResult (productId, answerPaid, false, "", "", null);
	}

	public void RestoreCompletedTransactions () {
		Debug.Log ("StoreManager: no purchase to restore");
	}
}
