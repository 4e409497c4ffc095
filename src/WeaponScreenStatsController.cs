/*
 * Fills the weapon shop's stats panel for one gun. refreshContent writes the labels and prices,
 * starts animated stat bars and a row of upgrade stars, and picks which buy, upgrade and equip
 * buttons to show from the gun's state and level. Awake shows entry 8 of the player's gun list.
 * Bars grow through updateFill and stars appear through updateGunLevel. refreshContent stops all
 * coroutines first so a new gun's animations don't mix with the last one's. Both price getters
 * also replace a priceCash of -1 with 65000 on the gun passed in.
 */
using UnityEngine;
using System.Collections;

public class WeaponScreenStatsController : MonoBehaviour
{

    public UILabel gunNameLabel;
    public UILabel bulletsLabel;
    public UILabel aboutGun;
    public UILabel AmmoPrice;
    public UILabel upgradePrice;
    public UILabel buyCashPrice;
    public UILabel buyCashRank;

    public UISprite gunSprite;
    public UISprite damageSprite;
    public UISprite accuracySprite;
    public UISprite fireRateSprite;
    public UISprite reloadSprite;

    public UISlider durabilitySprite;

    public UnityEngine.GameObject upgradeButton;
    public UnityEngine.GameObject freeUpgradeButton;
    public UnityEngine.GameObject buyButton;
    public UnityEngine.GameObject cashBuyButton;
    public UnityEngine.GameObject buyCashLockpanel;
    public UnityEngine.GameObject equipeButton;
    public UnityEngine.GameObject alreaddyequipedButton;
    public UnityEngine.GameObject buyBullet;
    public UnityEngine.GameObject[] upGradeLevels;

    /// <summary>
    /// The damage and accuracy bars divide by these limits. The fire rate and reload bars put their
    /// limit in the numerator instead, so lower gun values fill more.
    /// </summary>
    public static float MAXIMUM_DAMAGE = 700f;
    public static float MAXIMUM_CAPACITY = 150f;
    public static float MAXIMUM_FIRE_RATE = 0.1f;
    public static float FLOAT_ACCURACY = 100f;
    public static float FLOAT_RELOAD = 0.5f;

    /// <summary>
    /// Full pixel width of a stat bar; setBarValue clamps every bar to it.
    /// </summary>
    private float progressWidth = 339f;

    private void Awake()
    {
        refreshContent(SingeltonBase<PlayerDataController>.Instance.playerData.GunsList[8]);
        AmmoPrice.text = WeaponShopManager.BULLETS_CAST.ToString();

    }

    public void refreshContent(PlayerGunSerialized playerGun)
    {
        // The bars and stars of the gun shown before stop filling.
        StopAllCoroutines();
        upgradePrice.enabled = true;
        // [b] and [/b] are NGUI label markup that renders the name in bold.
        gunNameLabel.text = "[b]" + playerGun.name + "[/b]";
        bulletsLabel.text = playerGun.capicty + "/" + playerGun.totalBullets;
        gunSprite.spriteName = "s_gun_" + playerGun.id;
        aboutGun.text = playerGun.aboutGunMessage;
        setBarValue(damageSprite, playerGun.damage, progressWidth, MAXIMUM_DAMAGE);
        if (playerGun.isAutoAim)
        {
            // Auto-aim guns always show a full accuracy bar.
            setBarValue(accuracySprite, FLOAT_ACCURACY, progressWidth, FLOAT_ACCURACY);
        } else
        {
            // Example: accuracy 30 gives 70 of 100, so the bar fills to 70/100 * 339 = 237.3 px,
            // shown as 237.
            setBarValue(accuracySprite, FLOAT_ACCURACY - playerGun.accuracy, progressWidth, FLOAT_ACCURACY);
        }
        // Example: fireRate 0.2 gives 0.1/0.2 * 339 = 169.5 px. Any rate at or below 0.1 fills the
        // whole bar.
        setBarValue(fireRateSprite, MAXIMUM_FIRE_RATE, progressWidth, playerGun.fireRate);
        setBarValue(reloadSprite, FLOAT_RELOAD, progressWidth, playerGun.reloadTime);
        // These getters may write 65000 into playerGun.priceCash before the state checks below
        // read the gun.
        upgradePrice.text = getGunUpgradePrice(playerGun).ToString();
        buyCashPrice.text = getGunCashPrice(playerGun).ToString();
        // Not purchased shows Buy and the cash buy; equipped shows the already-equipped marker;
        // every other state shows Equip.
        if (playerGun.gunState == PlayerDataController.GUN_STATE.LOCKED)
        {
            // setCashBuyButton decides the cash button, its price and the rank lock panel for a
            // locked gun.
            setCashBuyButton(playerGun);
            upgradeButton.SetActive(false);
            freeUpgradeButton.SetActive(false);
            buyButton.SetActive(true);
            equipeButton.SetActive(false);
            buyBullet.SetActive(false);
            alreaddyequipedButton.SetActive(false);
        } else if (playerGun.gunState == PlayerDataController.GUN_STATE.EQUIPED)
        {
            buyCashLockpanel.SetActive(false);
            upgradeButton.SetActive(true);
            freeUpgradeButton.SetActive(true);
            buyButton.SetActive(false);
            equipeButton.SetActive(false);
            alreaddyequipedButton.SetActive(true);
            buyBullet.SetActive(true);
            buyCashPrice.enabled = false;
            cashBuyButton.SetActive(false);
            // Level 5 is the cap: at 5 or above, both upgrade buttons and the upgrade price are
            // hidden.
            if (playerGun.gunLevel < 5)
            {
                upgradeButton.GetComponent<UISprite>().alpha = 1f;
                upgradeButton.GetComponent<BoxCollider>().enabled = true;
                freeUpgradeButton.GetComponent<UISprite>().alpha = 1f;
                freeUpgradeButton.GetComponent<BoxCollider>().enabled = true;
            } else
            {
                upgradePrice.enabled = false;
                freeUpgradeButton.SetActive(false);
                upgradeButton.SetActive(false);
            }
        } else
        {
            if (playerGun.gunLevel < 5)
            {
                upgradePrice.enabled = true;
                upgradeButton.SetActive(true);
                upgradeButton.GetComponent<UISprite>().alpha = 1f;
                upgradeButton.GetComponent<BoxCollider>().enabled = true;
                freeUpgradeButton.SetActive(true);
                freeUpgradeButton.GetComponent<UISprite>().alpha = 1f;
                freeUpgradeButton.GetComponent<BoxCollider>().enabled = true;
            } else
            {
                upgradeButton.SetActive(false);
                freeUpgradeButton.SetActive(false);
                upgradePrice.enabled = false;
            }
            buyCashLockpanel.SetActive(false);
            buyButton.SetActive(false);
            equipeButton.SetActive(true);
            buyBullet.SetActive(true);
            alreaddyequipedButton.SetActive(false);
            buyCashPrice.enabled = false;
            cashBuyButton.SetActive(false);
        }
        // Every star is reset to hidden and empty so none from the previous gun stays visible
        // before updateGunLevel reveals them.
        for (int inndex = 0; inndex < upGradeLevels.Length; inndex++)
        {
            upGradeLevels[inndex].SetActive(false);
            upGradeLevels[inndex].GetComponent<UISprite>().spriteName = "empty-star";
        }
        StartCoroutine(updateGunLevel(playerGun));
    }//end method refreshContent

    private void setCashBuyButton(PlayerGunSerialized playerGun)
    {
        buyCashPrice.enabled = true;
        cashBuyButton.SetActive(true);
        // An unlockRank of -1 means no cash purchase is offered, so the price, the button and the
        // lock panel are all hidden.
        if (playerGun.unlockRank == -1)
        {
            buyCashPrice.enabled = false;
            cashBuyButton.SetActive(false);
            buyCashLockpanel.SetActive(false);
        } else
        {
            // A player below the unlock rank sees the button with its collider off and a lock
            // panel naming the required rank.
            if (SingeltonBase<PlayerDataController>.Instance.playerData.getPlayerRank() >= playerGun.unlockRank)
            {
                cashBuyButton.GetComponent<BoxCollider>().enabled = true;
                buyCashLockpanel.SetActive(false);
            } else
            {
                cashBuyButton.GetComponent<BoxCollider>().enabled = false;
                buyCashLockpanel.SetActive(true);
                buyCashRank.text = "Unlock at Rank " + playerGun.unlockRank;
            }
        }
    }
    /// <summary>
    /// A locked gun's price is its full priceGold. Levels 0 to 4 cost 15, 20, 30, 40 and 50 percent
    /// of it, and level 5 or higher returns 0. Integer division truncates: priceGold 1250 at level
    /// 0 gives 18750/100 = 187.
    /// </summary>
    public int getGunUpgradePrice(PlayerGunSerialized playerGun)
    {
        int price = 0;
        if (playerGun.priceCash == -1)
        {
            playerGun.priceCash = 65000;
        }
        if (playerGun.gunState == PlayerDataController.GUN_STATE.LOCKED)
        {
            price = playerGun.priceGold;
        } else if (playerGun.gunLevel == 0)
        {
            price = (playerGun.priceGold * 15) / 100;
        } else if (playerGun.gunLevel == 1)
        {
            price = (playerGun.priceGold * 20) / 100;
        } else if (playerGun.gunLevel == 2)
        {
            price = (playerGun.priceGold * 30) / 100;
        } else if (playerGun.gunLevel == 3)
        {
            price = (playerGun.priceGold * 40) / 100;
        } else if (playerGun.gunLevel == 4)
        {
            price = (playerGun.priceGold * 50) / 100;
        }
        return price;
    }

    public int getGunCashPrice(PlayerGunSerialized playerGun)
    {
        int cashPrice = 0;
        if (playerGun.priceCash == -1)
        {
            playerGun.priceCash = 65000;
        }
        cashPrice = playerGun.priceCash;
        return cashPrice;
    }

    private void setBarValue(UISprite sprite, float value, float actualScale, float maxValue)
    {
        // Example: damage 350 gives 350/700 * 339 = 169.5 px. The two checks below keep the width
        // within 0 to 339.
        float currentScale = (value / maxValue) * actualScale;

        if (currentScale < 0)
        {
            currentScale = 0;
        }

        if (currentScale > actualScale)
        {
            currentScale = actualScale;
        }

        StartCoroutine(updateFill(sprite, currentScale));

    }

    IEnumerator updateFill(UISprite sprite, float value)
    {
        float currentWidth = 1;
        // The width grows 3 px every 0.01 s from 1 until it passes the target, then snaps to the
        // truncated target. A target of 169.5 takes 57 steps and ends at 169 px.
        while (currentWidth <= value)
        {
            sprite.width = (int)currentWidth;
            yield return new WaitForSeconds(.01f);
            currentWidth += 3;
        }
        sprite.width = (int)value;
    }

    IEnumerator updateGunLevel(PlayerGunSerialized playerGun)
    {
        int inndex = 0;
        while (inndex < upGradeLevels.Length)
        {
            // Stars appear 0.1 s apart, and the first gunLevel of them are filled. Example: level
            // 3 with five stars shows three full and two empty, all visible after 0.5 s.
            yield return new WaitForSeconds(.1f);

            if (inndex < playerGun.gunLevel)
            {
                upGradeLevels[inndex].GetComponent<UISprite>().spriteName = "star";
                upGradeLevels[inndex].SetActive(true);
            } else
            {
                upGradeLevels[inndex].GetComponent<UISprite>().spriteName = "empty-star";
                upGradeLevels[inndex].SetActive(true);
            }
            inndex++;
        }
    }


}
