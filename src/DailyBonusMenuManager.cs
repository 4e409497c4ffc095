/*
 * Runs a daily-bonus popup. isRewardAvailable compares the stored claim time with the current
 * time. Accept records and saves a new claim time. Both Accept and OnclickCross return the game to
 * its previous state and show an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DailyBonusMenuManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

    private void sendReferenceToMenuManager()
    {

        SingeltonBase<MenuManager>.Instance.register(this.gameObject);
    }



    /// <summary>
    /// True once Constants.TIME_TO_GIVE_REWARD minutes have passed since the last claim, and
    /// before the first one.
    /// </summary>
    public bool isRewardAvailable()
    {
        // The claim time is kept as the string form of DateTime.ToBinary, which Accept writes, so
        // it is parsed to a long and rebuilt with FromBinary.
        System.DateTime lastClaim = System.DateTime.FromBinary(System.Convert.ToInt64(UserPrefs.lastRewardTime));
        return System.DateTime.Now.Subtract(lastClaim).TotalMinutes >= Constants.TIME_TO_GIVE_REWARD;
    }

    public void Accept()
    {
        UserPrefs.lastRewardTime = System.DateTime.Now.ToBinary().ToString();
        UserPrefs.Save();
        SingeltonBase<GameManager>.Instance.SetGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
        SingeltonBase<AdsManager>.Instance.DisplayAd();
        // This runs after SetGameState, so the state passed in is the restored previous one.
        // Unlike OnclickCross, Accept leaves this object active.
        SingeltonBase<MenuManager>.Instance.RefreshPlayerData(SingeltonBase<GameManager>.Instance.GetCurrentGameState());
    }


    public void OnclickCross()
    {
        SingeltonBase<GameManager>.Instance.SetGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
         SingeltonBase<AdsManager>.Instance.DisplayAd();
        this.gameObject.SetActive(false);
    }
}
