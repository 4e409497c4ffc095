// Stand-in for the game's ad wrapper (AdsManager); its ad networks can't be had here. No ad is
// fetched or shown: an interstitial and a rewarded video count as ready unless a test's own call
// says otherwise, a rewarded video "plays" at once and its result goes back through the game's own
// callbacks, and the cross-promotion state shows the Tapdaq cross-promotion through TapdaqListener.
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager> {

	public bool isLevelStart;
	internal static bool interstitialReady = true, rewardedVideoReady = true;

	public void DisplayAd () {
		GameManager.GameState state = SingeltonBase<GameManager>.Instance.GetCurrentGameState ();
		if (state == GameManager.GameState.CPCategory) {
			if (UserPrefs.isIgnoreAds)
				SingeltonBase<GameManager>.Instance.SwitchBackToBeforeCPState ();
			else {
				TapdaqListener tapdaq = SingeltonBase<TapdaqListener>.Instance;
				tapdaq.ShowCrosspromotionAd (tapdaq.CrossPromotionImage, AdTypes.Category, AdSizes.Large);
			}
		} else if (!UserPrefs.isIgnoreAds && isIntLoaded () && (isLevelStart || !SingeltonBase<MenuManager>.Instance.isMainMenu))
			Debug.Log ("AdsManager: interstitial at " + state);
		isLevelStart = false;
	}

	public bool isIntLoaded () {
		return interstitialReady;
	}

	public bool isRewardedVideoAvailable () {
		return rewardedVideoReady;
	}

	public void ShowRewardedVideo () {
		Debug.Log ("AdsManager: rewarded video " + (rewardedVideoReady ? "finished" : "not available"));
		MenuManager menu = SingeltonBase<MenuManager>.Instance;
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.MAINMENU && !UserPrefs.isUpgradeAd) {
			if (rewardedVideoReady) menu.showRewardedScreen (); else menu.showNoRewardedScreen ();
		} else
			menu.UpdateUnityAdStatus (rewardedVideoReady ? MenuManager.UnityAdStatus.FINISHED : MenuManager.UnityAdStatus.FAILED);
	}
}
