/*
 * Keeps one shop gun slot in step with saved player data, showing its name and whether it is
 * equipped, owned or locked. It highlights the slot's background when its id matches the selected
 * one. Every instance adds itself on Awake to a static list shared by all slots.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class GunItemStats : MonoBehaviour {

    public static List<GunItemStats> gunsStateList = new List<GunItemStats>();

    public int gunId;

    public UILabel gunNameLabel;
    public UILabel gunRankLabel;
    public UISprite gunSprite;	
    public UISprite bgSprite;
    public UISprite gunEquibedSprite;
    public UISprite gunOwenedSprite;
    public GameObject gunLockedPanel;
    public Boolean isBuyByCash=false;

    

    void Awake()
    {
        gunsStateList.Add(this);
    }

    void OnEnable()
    {
        refreshContents();
        // Sprite names follow the pattern b_gun_ plus the id, for example b_gun_3 for gunId 3.
        gunSprite.spriteName = "b_gun_"+gunId;
		    }

    public void refreshContents()
    {
        PlayerData playerData = PlayerDataController.Instance.playerData;
		
        
		    if(playerData != null)
        {
            // gunId is 1-based: gunId 1 reads GunsList[0], so ids must run from 1 to the list
            // length.
            PlayerGunSerialized playerGunData = playerData.GunsList[gunId-1];
            gunNameLabel.text = playerGunData.name;

            gunRankLabel.text = String.Empty;
         

            // Exactly one of the equipped marker, the owned marker and the locked panel is shown;
            // any state other than EQUIPED or UNLOCKED counts as locked.
            if(playerGunData.gunState == PlayerDataController.GUN_STATE.EQUIPED )
            {
                gunEquibedSprite.enabled =true;
                gunOwenedSprite.enabled =false;
                gunLockedPanel.SetActive(false);
            }
            else
                if(playerGunData.gunState == PlayerDataController.GUN_STATE.UNLOCKED  )
                {
                    gunEquibedSprite.enabled =false;
                    gunOwenedSprite.enabled =true;
                    gunLockedPanel.SetActive(false);
                }
            else 
                {
                    gunEquibedSprite.enabled =false;
                    gunOwenedSprite.enabled =false;
                    gunLockedPanel.SetActive(true);


                }
        }


    }


    public void setSelectedPanel(int id)
    {

        if (gunId == id)
        {
            bgSprite.spriteName = "selected-gun";

            // For gunId 2 only, the UIButton's normal, hover and pressed sprites are also
            // rewritten to match the background.
            if (gunId == 2)
            {
                UIButton btn = bgSprite.GetComponent<UIButton>();

                if (btn)
                {
                    btn.hoverSprite = "selected-gun";
                    btn.pressedSprite = "selected-gun";
                    btn.normalSprite = "selected-gun";


                }
            }


        }
        else
        {
            bgSprite.spriteName = "guns-bg";
            if (gunId == 2)
            {
                UIButton btn = bgSprite.GetComponent<UIButton>();

                if (btn)
                {
                    btn.hoverSprite = "guns-bg";
                    btn.pressedSprite = "guns-bg";
                    btn.normalSprite = "guns-bg";

                }
            }
        
        }

    }

 
}
