/*
 * Offers two ways to revive: watching a rewarded video or spending Constants.goldToRevive gold.
 * Die gives up and moves the game to LEVELFAIL. On Start, each option the player cannot use yet is
 * dimmed and made unclickable, and the menu registers with MenuManager. The revive flag lives in
 * MissionEndMenuManager.isRevivePlayer and is shared through the isRevivePlayer property.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ReviveMenuManager : MonoBehaviour {

    public UISprite watchVideo, GoldSprite;

    // The flag that EnemyController, EnemyWave and Mission read.
    public static bool isRevivePlayer { get { return MissionEndMenuManager.isRevivePlayer; } set { MissionEndMenuManager.isRevivePlayer = value; } }
    public static bool IS_REVIEW_PLAYER_SHOWN;
	// Use this for initialization
	void Start () {


        // The flag is cleared each time the menu opens, so only a choice made in this menu sets it
        // back to true.
        isRevivePlayer = false;
        // An unusable option drops to half alpha and has its BoxCollider disabled, so it stops
        // receiving clicks. The GetComponent check skips sprites that have no collider.
        if (SingeltonBase<AdsManager>.Instance.isRewardedVideoAvailable())
        {
           watchVideo.alpha = 1;
          
           if(watchVideo.gameObject.GetComponent<BoxCollider>())
           {
               watchVideo.gameObject.GetComponent<BoxCollider>().enabled = true;
               
           }
        }
        else
        {

            if (watchVideo.gameObject.GetComponent<BoxCollider>())
            {
                watchVideo.gameObject.GetComponent<BoxCollider>().enabled = false;

            }

            watchVideo.alpha = 0.5f;
        }


        // The >= test lets a player who has exactly goldToRevive gold still pay.
        if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() >= Constants.goldToRevive)
        {

            GoldSprite.alpha = 1;
            if (GoldSprite.gameObject.GetComponent<BoxCollider>())
            {
                GoldSprite.gameObject.GetComponent<BoxCollider>().enabled = true;

            }
        }
        else
        {

            if (GoldSprite.gameObject.GetComponent<BoxCollider>())
            {
                GoldSprite.gameObject.GetComponent<BoxCollider>().enabled = false;

            }

            GoldSprite.alpha = 0.5f;
        }


        sendReferenceToMenuManager();


	}




    public void Die()
    {
        Time.timeScale = 1f;
        SingeltonBase<MenuManager>.Instance.DestroyEnv();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LEVELFAIL);

    }


    private void sendReferenceToMenuManager()
    {

        SingeltonBase<MenuManager>.Instance.register(this.gameObject);
    }





    public void WatchVideoToRevive()
    {

           

        // This only shows the video and sets flags. Unlike UseGoldToRevive, it does not change
        // game state or time scale and does not call MenuManager.Revive.
        if(SingeltonBase<AdsManager>.Instance.isRewardedVideoAvailable())
        {
            SingeltonBase<AdsManager>.Instance.ShowRewardedVideo();
            isRevivePlayer = true;

            MissionManager.LastBullet = false;
        }
    }



    public void UseGoldToRevive()
    {

        if(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() >= Constants.goldToRevive)
        {
            // Passes the negated cost to setPlayerGold and saves right away, so the change is
            // persisted before the revive goes ahead.
            SingeltonBase<PlayerDataController>.Instance.playerData.setPlayerGold(-Constants.goldToRevive);
            SingeltonBase<PlayerDataController>.Instance.Save();
            // The revive flag, time scale, last-bullet flag and game-over flag are all reset
            // before MenuManager.Revive and the switch to GAMEPLAY.
            isRevivePlayer = true;
            Time.timeScale = 1f;
            MissionManager.LastBullet = false;
            GameManager.isGameOver = false;
            SingeltonBase<MenuManager>.Instance.Revive();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
        }
        

    }


}
