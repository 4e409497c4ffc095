/*
 * Handles button clicks on cross-promotion panels and forwards them to TapdaqManager. The category
 * handlers send "GetItNow" or "Cancel", hide the panel, have GameManager return to the state it
 * held before the panel, and set Time.timeScale back to 1. ShowCrosspromotionAd decides which
 * panel to fill and show. Each method fetches TapdaqManager.Instance if the cached reference is
 * missing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TapdaqListener : SingeltonBase<TapdaqListener> {

	private TapdaqManager tapdaqmgr;
	public GameObject CrosspromotionContainer;
	public Image CrossPromotionImage;

	public GameObject CrosspromotionContainerOverall;
	public Image CrossPromotionImageOverall;
	/// <summary>
	/// Start clears all three flags. The only one read here is OverCploadedSmall, which gates the
	/// overall panel.
	/// </summary>
	public bool OverCploadedSmall, OverCploadedLarge, CategoryCploaded;

	public TapdaqListener(){}

	private static TapdaqListener _instance = null;

	// Use this for initialization
	void Start () {
		OverCploadedSmall = false;
		OverCploadedLarge = false;
		CategoryCploaded = false;


		if (!tapdaqmgr) {
			DebugNew.LogError("TapDaqmgr");
			tapdaqmgr = TapdaqManager.Instance;
		}
	}

	/// <summary>
	/// Reports the click but leaves the overall panel visible; HideOverAllCP is what hides it.
	/// </summary>
	public void ClickOverAll(){
		if (!tapdaqmgr) {
			tapdaqmgr = TapdaqManager.Instance;
		}

		tapdaqmgr.CrosspromotionAction("GetItNow");
	}


	public void ClickCategory(){
		if (!tapdaqmgr) {
			tapdaqmgr = TapdaqManager.Instance;
		}
		tapdaqmgr.CrosspromotionAction("GetItNow");
		CrosspromotionContainer.SetActive(false);
		SingeltonBase<GameManager>.Instance.SwitchBackToBeforeCPState();
		Time.timeScale = 1;
	}

	public void ClickCategoryNotNow(){
		if (!tapdaqmgr) {
			tapdaqmgr = TapdaqManager.Instance;
		}
		tapdaqmgr.CrosspromotionAction("Cancel");
		CrosspromotionContainer.SetActive(false);
		SingeltonBase<GameManager>.Instance.SwitchBackToBeforeCPState();
		Time.timeScale = 1;
	}

	public void HideOverAllCP()
	{
		if (!tapdaqmgr) {
			DebugNew.LogError("TapDaqmgr");
			tapdaqmgr = TapdaqManager.Instance;
		}
		CrosspromotionContainerOverall.SetActive(false);
	}

	/// <summary>
	/// Overall with Small shows the overall panel, with id 0 and the Large size, only when
	/// OverCploadedSmall is true. Any other pair, for example Overall with Large, shows the
	/// category panel for UserPrefs.currentMissionNo without checking any loaded flag.
	/// </summary>
	public void ShowCrosspromotionAd(Image TargetImage, AdTypes type, AdSizes size){
		if (!tapdaqmgr) {
			DebugNew.LogError("TapDaqmgr");
			tapdaqmgr = TapdaqManager.Instance;
		}
		if (type == AdTypes.Overall && size == AdSizes.Small) {
			if (OverCploadedSmall) {
				tapdaqmgr.ShowCrossPromotion(0, CrossPromotionImageOverall, AdSizes.Large);
				CrosspromotionContainerOverall.SetActive (true);
				Debug.Log ("TD: CP Overall Shown");
			}
		}
		else {
			tapdaqmgr.ShowCrossPromotion(UserPrefs.currentMissionNo, CrossPromotionImage, AdSizes.Large);
			CrosspromotionContainer.SetActive (true);
		}

	}
}
