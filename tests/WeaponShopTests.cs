/*
 * Checks the weapon screen: buying for gold or cash, equipping, paid and free upgrades, bullet
 * refills, the out-of-cash popup when a balance is one short, rank-gated cash prices, and that the
 * equipped gun is used in a mission. OpenShop sets both balances and the gun's state, then selects
 * the gun, so each case starts from known figures.
 */
using UnityEngine;
using Xunit;
using State = PlayerDataController.GUN_STATE;

public class WeaponShopTests : GameTest
{
	/// <summary>
	/// Weapon-screen popups need 0.6 s after each tap.
	/// </summary>
	protected override float TapSeconds => 0.6f;

	/// <summary>
	/// The mark sprites stay in place and are switched on or off, so enabled shows the mark.
	/// </summary>
	static bool Marked(string name) => Host.Find(name).GetComponent<UISprite>().enabled;

	/// <summary>Sets the balances and the gun's state, then opens the weapon screen on that gun.</summary>
	void OpenShop(int gunId, long gold, long cash, State state)
	{
		// Both setters add, so passing the difference sets each balance.
		Record.setPlayerGold(gold - Record.getPlayerGold());
		Record.setPlayerCash(cash - Record.getPlayerCash());
		Record.GunsList[gunId - 1].gunState = state;
		Tap("Weapons");
		Tap("GunItem" + gunId);
	}

	[Fact]
	public void AGunIsBoughtEquippedUpgradedRefilledAndUpgradedFreeAndTheNextRunHasIt()
	{
		StartGame();
		OpenShop(1, 780, 100, State.LOCKED);
		Assert.Equal("650", Text("GoldPrice"));
		Assert.Equal(14, Host.Find("DamageBar").GetComponent<UISprite>().width);
		Tap("BuyGun");
		Tap("ConfirmBuyWeaponYes");
		// The 650 price leaves 780 - 650 = 130.
		Assert.Equal(130, Record.getPlayerGold());
		Assert.Equal(State.UNLOCKED, Record.GunsList[0].gunState);
		Tap("EquipGun");
		Assert.True(Shown("GunEquipped"));
		Assert.True(Marked("GunItem1/EquippedMark"));
		// Gun 9 loses its equipped mark but stays owned.
		Assert.False(Marked("GunItem9/EquippedMark"));
		Assert.True(Marked("GunItem9/OwnedMark"));
		Assert.Equal("130", Text("GoldPrice"));
		Tap("UpgradeGun");
		Tap("ConfirmBuyWeaponYes");
		Assert.Equal(0, Record.getPlayerGold());
		Assert.Equal("26/60", Text("Bullets"));
		Tap("BuyBullets");
		// Bullets cost 15 cash: 100 - 15 = 85.
		Assert.Equal(85, Record.getPlayerCash());
		Tap("FreeUpgradeGun");
		Assert.Equal(0, Record.getPlayerGold());
		// The free upgrade costs no gold and raises capacity to 29 and the total to 90.
		Assert.Equal("29/90", Text("Bullets"));

		Restart();
		PlayerGunSerialized gun = Record.GunsList[0];
		// The paid and the free upgrade take the gun from level 1 to 3.
		Assert.Equal((State.EQUIPED, 3, 29, 90), (gun.gunState, gun.gunLevel, gun.capicty, gun.totalBullets));
		Assert.Equal(State.UNLOCKED, Record.GunsList[8].gunState);
		Assert.Equal((0L, 85L), (Record.getPlayerGold(), Record.getPlayerCash()));
	}

	[Theory]
	[InlineData(1, "BuyGun", 649, 100, State.LOCKED, true)]
	[InlineData(2, "UpgradeGun", 349, 100, State.UNLOCKED, true)]
	[InlineData(9, "BuyBullets", 100, 14, State.EQUIPED, false)]
	public void TooLittleMoneyOpensOutOfCashOnTheRightTabAndTakesNothing(int gunId, string button, long gold, long cash, State state, bool goldTab)
	{
		StartGame();
		OpenShop(gunId, gold, cash, state);
		PlayerGunSerialized gun = Record.GunsList[gunId - 1];
		var before = (gun.gunState, gun.gunLevel, gun.totalBullets);
		Tap(button);
		Assert.True(Shown("OutOfCash"));
		Assert.False(Shown("ConfirmBuyWeapon"));
		// The flag is false for the cash-priced refill.
		Assert.Equal(goldTab, MainMManager.isOutOfGoldScenero);
		Assert.Equal((gold, cash), (Record.getPlayerGold(), Record.getPlayerCash()));
		Assert.Equal(before, (gun.gunState, gun.gunLevel, gun.totalBullets));
	}

	[Fact]
	public void TheCashPriceIsOfferedFromTheGunsRankOnAndBuysWithCash()
	{
		StartGame();
		// Selecting gun 6 first shows that gun hides the cash buy button.
		OpenShop(6, 100, 40000, State.LOCKED);
		Assert.False(Shown("BuyGunCash"));
		Tap("GunItem1");
		Assert.Equal("Unlock at Rank 2", Text("CashBuyRank"));
		Assert.False(UICamera.Click(Host.Find("BuyGunCash")));
		// With the lock gone afterwards, the rank now reaches 2.
		Record.setPlayerRank(1);
		// Selecting another gun and back sets up gun 1's panel again with the new rank.
		Tap("GunItem9");
		Tap("GunItem1");
		Assert.False(Shown("CashBuyLock"));
		Tap("BuyGunCash");
		Tap("ConfirmBuyWeaponYes");
		// The cash price takes all 40000 cash and leaves gold untouched.
		Assert.Equal((100L, 0L), (Record.getPlayerGold(), Record.getPlayerCash()));
		Assert.Equal(State.UNLOCKED, Record.GunsList[0].gunState);
	}

	[Fact]
	public void SwitchingGunsQuicklyLeavesTheBarsOfTheLastOne()
	{
		StartGame();
		OpenShop(4, 100, 100, State.LOCKED);
		Tap("GunItem1");
		Host.Run(4f);
		// Width 14 is gun 1's damage bar, as in the first test.
		Assert.Equal(14, Host.Find("DamageBar").GetComponent<UISprite>().width);
	}

	[Fact]
	public void AfterAFailedVideoTheNextUpgradeIsCharged()
	{
		StartGame();
		OpenShop(2, 350, 100, State.UNLOCKED);
		AdsManager.rewardedVideoReady = false;
		Tap("FreeUpgradeGun");
		// Without a video the free upgrade changes nothing.
		Assert.Equal((350L, 1), (Record.getPlayerGold(), Record.GunsList[1].gunLevel));
		Tap("UpgradeGun");
		Tap("ConfirmBuyWeaponYes");
		// The next upgrade charges the full 350.
		Assert.Equal((0L, 2), (Record.getPlayerGold(), Record.GunsList[1].gunLevel));
		Assert.False(Shown("ConfirmBuyWeapon"));
	}

	[Fact]
	public void TheMissionUsesTheGunEquippedInTheShop()
	{
		StartGame();
		OpenShop(2, 100, 100, State.UNLOCKED);
		Tap("EquipGun");
		Restart();
		// Loads the mission scene directly, so the weapon comes from the saved choice and not from
		// the menu.
		Host.LoadScene(Constants.ENV_1);
		Host.Run(0.1f);
		Assert.Equal(4, WeaponController.currentWeaponId);
		Assert.Equal(2, GameObject.FindWithTag("Player").GetComponentInChildren<PlayerCapacityController>().id);
	}
}
