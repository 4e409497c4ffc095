// Stand-in for the game's analytics wrapper (GAManager); no analytics service is reached: each
// event is recorded as a line in the log.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager> {

	public void LogDesignEvent (string eventName) {
		Debug.Log ("GA design: " + eventName);
	}

	public void LogBusinessEvent (int amount, string itemType, string itemId, string receipt, string signature) {
		Debug.Log ("GA business: " + amount + " " + itemType + " " + itemId);
	}
}
