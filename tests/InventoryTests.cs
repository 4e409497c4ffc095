/*
 * Covers the store screen: item packs and the damage boost cost gold, the shield repairs for cash
 * and upgrades for gold, too little money opens the out-of-cash popup and takes nothing, and the
 * pre-mission inventory shows the recommended gun's single fitting button. Each purchase is
 * checked again after Restart, so a change must be written to the save to pass.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	/// <summary>
	/// Store popups need longer than the base 0.1 s to open and close, so each tap runs 0.6 s.
	/// </summary>
	protected override float TapSeconds => 0.6f;


	/// <summary>Gives the player that much gold and opens the store screen.</summary>
	void OpenStore(long gold)
	{
		// setPlayerGold adds its argument, so passing the difference sets the balance: from 100,
		// OpenStore(3100) adds 3000.
		Record.setPlayerGold(gold - Record.getPlayerGold());
		Tap("Items");
	}

	[Fact]
	public void ItemPacksCostGoldAndRaiseTheSavedCounts()
	{
		StartGame();
		OpenStore(3100);
		Tap("Grenades3");
		Tap("ConfirmBuyItemYes");
		Tap("MedKits1");
		Tap("ConfirmBuyItemYes");
		// 3100 minus the 3000 the grenade pack and medkit pack cost together leaves 100.
		Assert.Equal(100, Record.getPlayerGold());
		// Counts start at 2 grenades and 1 medkit, so 2 + 3 = 5 and 1 + 1 = 2.
		Assert.Equal("5", Text("GrenadesOwned"));
		Assert.Equal("2", Text("MedKitsOwned"));
		Restart();
		Assert.Equal(5, Record.getPlayerGernades());
		Assert.Equal(2, Record.getPlayerMedKits());
	}

	[Fact]
	public void ABoughtBoostIsOwnedGreyedSavedAndAddsHalfTheDamage()
	{
		StartGame();
		OpenStore(1100);
		Tap("FiftyDamage");
		Assert.Equal("50% DAMAGE", Text("BoostName"));
		Tap("ConfirmBoostYes");
		// The boost costs 1000 of the 1100 gold.
		Assert.Equal(100, Record.getPlayerGold());
		Assert.True(Shown("FiftyDamage/Selected"));
		// An owned boost no longer handles a click.
		Assert.False(UICamera.Click(Host.Find("FiftyDamage")));
		Restart();
		Assert.True(Record.isfiftyPercentDamage);
		EnemyHealthManager enemy = new EnemyHealthManager { health = 100 };
		EnemyController.DISTANCE_BASE_GUN_DAMAGE = 20;
		enemy.subtractHealth();
		// With the 50 percent boost a hit of 20 removes 30: 100 - 30 = 70.
		Assert.Equal(70, enemy.health);
	}

	[Fact]
	public void TheShieldRepairsForCashAndUpgradesForGold()
	{
		StartGame();
		Record.PlayerSheildLevel = 1;
		Record.PlayerSheildValue = 5;
		OpenStore(1100);
		Tap("ShieldRepair");
		Tap("ConfirmBuyShieldYes");
		// A level-1 shield repairs to 20 and the repair takes all 100 cash.
		Assert.Equal(20, Record.PlayerSheildValue);
		Assert.Equal(0, Record.getPlayerCash());
		Tap("ShieldUpgrade");
		Tap("ConfirmBuyShieldYes");
		Restart();
		Assert.Equal(2, Record.PlayerSheildLevel);
		// The upgrade raises the level to 2 and the value to 40, and costs 1000 of the 1100 gold.
		Assert.Equal(40, Record.PlayerSheildValue);
		Assert.Equal(100, Record.getPlayerGold());
	}

	[Fact]
	public void AShieldThatWasFullCanBeRepairedOnceItDrops()
	{
		StartGame();
		Record.PlayerSheildLevel = 1;
		Record.PlayerSheildValue = 20;
		OpenStore(100);
		// A full shield's repair tile does not take a click.
		Assert.False(UICamera.Click(Host.Find("ShieldRepair")));
		Record.PlayerSheildValue = 5;
		// The store is left with Back and reopened, so the tile is set up again from the lowered
		// value.
		Host.KeyDown(KeyCode.Escape);
		Host.Run(0.6f);
		Tap("Items");
		Tap("ShieldRepair");
		Assert.True(Shown("ConfirmBuyShield"));
	}

	[Theory]
	[InlineData("Grenades3", true)]
	[InlineData("MedKits1", true)]
	[InlineData("FiftyDamage", true)]
	[InlineData("ShieldUpgrade", true)]
	[InlineData("ShieldRepair", false)]
	public void TooLittleMoneyTakesNothingAndLeadsToTheStore(string tile, bool gold)
	{
		StartGame();
		Record.PlayerSheildLevel = 1;
		Record.PlayerSheildValue = 5;
		// Cash drops from 100 to 0 while gold stays 100, so every tile costs more than the player
		// holds.
		Record.setPlayerCash(-100);
		OpenStore(100);
		Tap(tile);
		Assert.True(Shown("OutOfCash"));
		// The flag is true for the four gold-priced tiles and false for the cash-priced repair.
		Assert.Equal(gold, MainMManager.isOutOfGoldScenero);
		Tap("OutOfCashBuy");
		Assert.False(Shown("OutOfCash"));
		Assert.True(Shown("StoreScreen"));
		Assert.Equal(100, Record.getPlayerGold());
		Assert.Equal(0, Record.getPlayerCash());
		// Defaults of 2 grenades, 1 medkit, no boost and a level-1 shield at 5 show that nothing
		// was granted.
		Assert.Equal(new object[] { 2, 1, false, 1, 5f }, new object[] { Record.getPlayerGernades(), Record.getPlayerMedKits(), Record.isfiftyPercentDamage, Record.PlayerSheildLevel, Record.PlayerSheildValue });
	}

	[Theory]
	[InlineData(PlayerDataController.GUN_STATE.LOCKED, 0, "RecommendedBuy")]
	[InlineData(PlayerDataController.GUN_STATE.UNLOCKED, 0, "RecommendedEquip")]
	[InlineData(PlayerDataController.GUN_STATE.EQUIPED, 2, "RecommendedUpgrade")]
	[InlineData(PlayerDataController.GUN_STATE.EQUIPED, 5, "RecommendedEquiped")]
	public void BeforeAMissionOnlyTheRecommendedGunsButtonForItsStateShows(PlayerDataController.GUN_STATE state, int level, string button)
	{
		StartGame();
		// Gun ids start at 1, so the recommended id minus one is the gun's index in GunsList.
		PlayerGunSerialized gun = Record.GunsList[MissionManager.mission[0].recommendedItems[0] - 1];
		gun.gunState = state;
		gun.gunLevel = level;
		Tap("Play");
		Tap("Mission1");
		// Exactly one of the four buttons is shown, the one the data row names.
		foreach (string name in new[] { "RecommendedBuy", "RecommendedEquip", "RecommendedUpgrade", "RecommendedEquiped" })
			Assert.Equal(name == button, Shown(name));
	}

	[Fact]
	public void TheRecommendedGunsBuyButtonSelectsItOnTheWeaponScreen()
	{
		StartGame();
		Tap("Play");
		Tap("Mission1");
		Tap("RecommendedBuy");
		Assert.True(Shown("WeaponScreen"));
		Assert.Equal(MissionManager.mission[0].recommendedItems[0], Host.Find("WeaponScreen").GetComponent<WeaponShopManager>().playerItem.gunId);
		// The starting 100 gold cannot pay for the gun, so the out-of-cash popup opens over the
		// weapon screen.
		Assert.True(Shown("OutOfCash"));
	}
}
