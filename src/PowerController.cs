/*
 * Handles a breakable power crate. It shows a one-time tutorial prompt. When the crate is opened,
 * it plays a sound, swaps the crate for its break effect, turns on self-destruction and grants one
 * of four powers in the saved player data. The power is picked at random, with retries to avoid
 * one the player already has. The HUD power panel is then refreshed and the power's name is shown
 * in the floating message.
 */
using UnityEngine;

public class PowerController : MonoBehaviour {


	public GameObject crateBreakEffect;
	public GameObject crate;

	public AudioClip sound;
	public AudioSource audioSource;
    public GameObject arrow;

    public void showCrateTutorial()
    {
      
        // The prompt appears once per save, because the flag is stored and saved right after.
        if (PlayerDataController.Instance.playerData.isPowerUpTutorial == false)
        {
			HudMenuManager.instance.showText ("Shoot that Power Box");
			HudMenuManager.instance.HideInstructionLabelText (3.0f);
            arrow.SetActive(true);
          

            PlayerDataController.Instance.playerData.isPowerUpTutorial = true;
            PlayerDataController.Instance.Save();
        }
        
    }
	public void openCrate()
	{
		audioSource.PlayOneShot(sound);
		int loopCount = 0;
		if (GetComponent<BoxCollider> ()) {
			GetComponent<BoxCollider> ().enabled = false;
		}
		crateBreakEffect.SetActive (true);
		crate.SetActive (false);
        arrow.SetActive(false);
          
        gameObject.GetComponent<SelfDestructor>().enabled = true;

	    int random = Random.Range (0, 4);
		// Rerolls while the pick is already owned, at most 56 times. If all four are owned, the
		// last roll is granted again. Integer Random.Range excludes 4, so picks run from 0 to 3.
		while (isThisPowerAlreadyThere (random) && loopCount < 56) {
			loopCount++;
			random = Random.Range (0, 4);
		}
        PlayerData playerData = PlayerDataController.Instance.playerData;
        string powerName = "Power";
        if (random == 0)
        {
            playerData.isSlomoAvailable = true;
            powerName = "Slomo Power";
        }
        else if (random == 1)
        {
            playerData.isShockWavAvailable = true;
            powerName = "Shock Wave Power";
        }
        else if (random == 2)
        {
            powerName = "30% Health Power";
            playerData.is30HealthAvailable = true;
        }

        else
        {
            powerName = "50% Damage Power";
            playerData.is50DamageAvailable = true;
        }

        HudMenuManager.instance.refreshPowerUpsPanel();

        if (HudMenuManager.instance.floatingMessage)
        {
            HudMenuManager.instance.floatingMessage.SetActive(true);
            HudMenuManager.instance.floatingMessage.GetComponentInChildren<UILabel>().text = powerName;
        }
      
     

	}


	/// <summary>
	/// Maps 0 to slow motion, 1 to shock wave, 2 to 30% health and 3 to 50% damage, matching
	/// openCrate.
	/// </summary>
	bool isThisPowerAlreadyThere(int random)
	{
        PlayerData playerData = PlayerDataController.Instance.playerData;
        if (random == 0 && playerData.isSlomoAvailable == true)
        {
            
            return true;
        }

        else if (random == 1 && playerData.isShockWavAvailable == true)
        {
        
            return true;
        }

        else if (random == 2 && playerData.is30HealthAvailable == true)
        {
        
            return true;
        }



        else if (random == 3 && playerData.is50DamageAvailable == true)
        {
         
            return true;
        }

       return false;
    }

}
