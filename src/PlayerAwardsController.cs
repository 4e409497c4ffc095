/*
 * Shows the player's gold and cash on a menu and animates any change. RefreshPlayerData compares
 * the numbers currently on the labels with playerData, counts each label to its new value and
 * shows a floating plus or minus amount for whatever changed. The labels act as the previous
 * values, so they must hold plain integers.
 */
using UnityEngine;
using System.Collections;

public class PlayerAwardsController : MonoBehaviour {



	public GameObject plusGold;
	public UILabel playerGold;
	public UILabel playerCash;
	public GameObject floatingCahObject;
	public UILabel floatingCashLabel;
	public GameObject floatingGoldObject;
	public UILabel floatingGoldhLabel;


	void Start () {
		playerGold.text=SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold().ToString();
		playerCash.text=SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash().ToString();
	}
	

	public void RefreshPlayerData()
	{
		int gold = int.Parse (playerGold.text);
		// The label still shows the old value at this point; e.g. label 100 and stored 150 give a
		// change of +50.
		long changeGold = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold() - gold;

		StartCoroutine(CountTo(playerGold,SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerGold(),gold));

		int cash = int.Parse (playerCash.text);
		long changeCash = SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash() - cash;

		StartCoroutine(CountTo(playerCash,SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerCash(),cash));

		if(changeCash>0){
			showFloatingCash("+"+changeCash);
		}else if(changeCash<0)
		{
			showFloatingCash("-"+(-changeCash));
		}

		if(changeGold>0)
		{
			showFloatingGold("+"+changeGold);
		}else if(changeGold<0)
		{
			showFloatingGold("-"+(-changeGold));
		}


	}

	public void showFloatingCash(string cashLabel)
	{
		floatingCahObject.SetActive (true);
		floatingCashLabel.text=cashLabel;
	}

	public void showFloatingGold(string cashLabel)
	{
		floatingGoldObject.SetActive (true);
		floatingGoldhLabel.text=cashLabel;
	}

	/// <summary>
	/// Waits 1.4 seconds, then interpolates from startingValue to target over 0.7 seconds; at
	/// progress 0.5 between 100 and 150 the label reads 125. The last line sets the exact target,
	/// because the loop stops before progress reaches 1.
	/// </summary>
	IEnumerator CountTo(UILabel label,long target,int startingValue)
	{
		yield return new WaitForSeconds (1.4f);
		float duration=0.7f;
		int start = startingValue;
		float timer = 0;
		
		while(timer < duration)
		{
			float progress = timer / duration;
			startingValue = (int)Mathf.Lerp (start, target, progress);
			
			label.text = startingValue.ToString();
			yield return null;
			timer+=Time.deltaTime;
			
		}
		label.text = target.ToString();
	}


}
