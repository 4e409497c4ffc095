/*
 * Follows the level-selection path to the inventory and weapon screens, checking the game state at
 * each step, purchases of a boost, gun, upgrade and grenade pack with their saved results, and
 * that Back closes the out-of-cash and gun-confirm popups.
 */
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

public class StateScreenTests : GameTest
{
	[Fact]
	public void ALevelLeadsToTheInventoryWhereABoostAndAGunAreBoughtAndTheGunUpgraded()
	{
		StartGame();
		// Adds 2900 to the starting 100 for 3000 gold.
		Record.setPlayerGold(2900);
		Tap("LevelSelection");
		Tap("Level2");
		// Level 2 is not open, so tapping it leaves level selection in place.
		Assert.Equal(State.LEVELSELECTIONMENU, Current);
		Tap("Level1");
		Assert.Equal(State.INVENTORYSCREEN, Current);
		Tap("DoubleCash");
		Assert.Equal("DOUBLE CASH", Text("BoostName"));
		Tap("BuyBoostConfirmYes");
		Assert.Null(Host.Find("BuyBoostConfirm(Clone)"));
		// The bought boost's tile stops taking clicks.
		Assert.False(Host.Find("DoubleCash").GetComponent<BoxCollider>().enabled);
		Tap("Weapons");
		Tap("GunItem1");
		Tap("BuyGun");
		Tap("BuyGunConfirmYes");
		Assert.Equal(State.WEAPONSCREEN, Current);
		Tap("EquipGun");
		// The upgrade price is read from the label once the gun is equipped.
		int price = int.Parse(Text("GoldPrice"));
		Tap("UpgradeGun");
		Tap("BuyGunConfirmYes");
		// Waits for the top bar's gold label to update.
		Host.Run(2.5f);
		// 3000 minus 1000 for the boost, 650 for the gun and the upgrade price.
		Assert.Equal((3000 - 1000 - 650 - price).ToString(), Text("PlayerGold"));

		Restart();
		Assert.Equal(3000 - 1000 - 650 - price, Record.getPlayerGold());
		Assert.True(Record.isDoubleCash);
		Assert.Equal(PlayerDataController.GUN_STATE.EQUIPED, Record.GunsList[0].gunState);
		Assert.Equal(2, Record.GunsList[0].gunLevel);
	}

	[Fact]
	public void AGrenadePackBoughtOnTheInventoryCostsItsPriceAndRaisesTheSavedCount()
	{
		StartGame();
		Record.setPlayerGold(1900);
		Tap("LevelSelection");
		Tap("Level1");
		Tap("Grenades3");
		Assert.Equal(State.BUYITEM, Current);
		Tap("BuyItemConfirmYes");
		Assert.Equal(State.INVENTORYSCREEN, Current);
		Assert.Null(Host.Find("BuyItemConfirm(Clone)"));
		Restart();
		// 1900 added to 100 makes 2000; the grenade pack costs 1500 and adds 3 to the default 2.
		Assert.Equal(2000 - 1500, Record.getPlayerGold());
		Assert.Equal(2 + 3, Record.getPlayerGernades());
	}

	[Fact]
	public void BackClosesTheOutOfCashPopupOverTheScreenThatOpenedIt()
	{
		StartGame();
		Tap("LevelSelection");
		Tap("Level1");
		Tap("MedKits1");
		Assert.Equal(State.OUTOFCASH, Current);
		// The first Escape closes the popup; the second still leaves the inventory in place, and
		// neither logs an error.
		for (int i = 0; i < 2; i++)
		{
			Host.KeyDown(KeyCode.Escape);
			Host.Run(0.1f);
			Assert.Equal(State.INVENTORYSCREEN, Current);
			Assert.Null(Host.Find("OutOfCash(Clone)"));
		}
		Assert.DoesNotContain(Host.Log, line => line.StartsWith("ERROR"));
	}

	[Fact]
	public void BackClosesTheGunConfirmAndTheNextBuyOpensItAgain()
	{
		StartGame();
		Record.setPlayerGold(2900);
		Tap("LevelSelection");
		Tap("Level1");
		Tap("Weapons");
		Tap("GunItem1");
		// A second pass shows the confirm opens again after Back closed it.
		for (int i = 0; i < 2; i++)
		{
			Tap("BuyGun");
			Assert.NotNull(Host.Find("BuyGunConfirm(Clone)"));
			Host.KeyDown(KeyCode.Escape);
			Host.Run(0.1f);
			Assert.Equal(State.WEAPONSCREEN, Current);
			Assert.Null(Host.Find("BuyGunConfirm(Clone)"));
		}
	}
}
