/*
 * Shows the cash, gold and bullet rewards for the player's current rank whenever this panel is
 * enabled, then reveals the rank number 0.4 seconds later. Disabling the panel grants those
 * rewards through the manager.
 */
using UnityEngine;

public class RankUpMenuManager : MonoBehaviour{

	public UILabel cash;
	public UILabel gold;
	public UILabel rank;
	public UILabel bullets;
	public GameObject particleSystem;
	public MainMManager manager;

	void OnEnable(){

		// Shake stays off until camerShake turns it back on.
		gameObject.GetComponent<CameraShake>().enabled = false;

		// Ranks start at 1 but rankData starts at 0, so rank 3 reads rankData[2].
		cash.text   = SingeltonBase<PlayerRankController>.Instance.rankData [(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank () - 1)].Cash.ToString ();
		gold.text =  SingeltonBase<PlayerRankController>.Instance.rankData [(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() - 1)].Gold.ToString();
		bullets.text = SingeltonBase<PlayerRankController>.Instance.rankData [(SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank () - 1)].bullets.ToString ();
		rank.text = " ";

		// Invoke finds the method by its name string, so renaming rankValue silently stops the
		// rank from appearing.
		Invoke ("rankValue", 0.4f);

	}

	void OnDisable(){
		// Rewards are granted on every disable of this panel, not when it is shown.
		manager.giveRankUpRewardsToPlayer ();
	}

	void rankValue(){
		rank.gameObject.SetActive (true);
		rank.text = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank().ToString();
	}

	public void camerShake(){
		gameObject.GetComponent<CameraShake>().enabled = true;
		particleSystem.SetActive (true);
	}
}
