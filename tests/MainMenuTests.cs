/*
 * Checks the main menu: the first-start figures, the game-complete popup after the last mission,
 * how Back walks back through screens and popups until it requests quit, and that the boost popup
 * leaves the back key with the menu. Back presses Escape and waits 0.6 s for the screen change.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	static void Back()
	{
		Host.KeyDown(KeyCode.Escape);
		Host.Run(0.6f);
	}

	[Fact]
	public void FirstStartShowsTheMainMenuWithThePlayersFigures()
	{
		StartGame();
		Assert.Equal(GameManager.GameState.MAINMENU, Current);
		Assert.Equal("1", Text("PlayerRank"));
		Assert.Equal("100", Text("PlayerGold"));
		Assert.Equal("100", Text("PlayerCash"));
		Assert.Equal("Mission 1", Text("MissionLabel"));
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(25, true)]
	public void TheGameCompletePopupShowsOnlyPastTheMissionsInProgressAndTheMenuStillFillsIn(int level, bool complete)
	{
		StartGame();
		Record.lastCompletedLevel = level;
		// Saved before Restart so the next run reads the level from the file.
		SingeltonBase<PlayerDataController>.Instance.Save();
		Restart();
		Assert.Equal(complete, Shown("GameComplete"));
		Assert.True(Shown("DailyBonus"));
		// The label shows the saved level as it is, even 0 or 25.
		Assert.Equal("Mission " + level, Text("MissionLabel"));
	}

	[Fact]
	public void BackClosesThePopupWalksBackAndTwoPressesOnTheMainMenuQuitUnlessAScreenSwitchComesBetween()
	{
		StartGame();
		Tap("DailyBonusClose");
		// This press on the main menu, made before the screen switches that follow, does not
		// request quit.
		Back();
		Tap("Settings");
		Back();
		Assert.False(Shown("SettingsPopup"));
		Tap("Play");
		Tap("Mission1");
		Assert.True(Shown("InventoryScreen"));
		Back();
		Assert.True(Shown("MissionsScreen"));
		Back();
		Assert.True(Shown("MainMenuScreen"));
		Assert.False(Host.QuitRequested);
		// After walking back from the inventory, this press on the main menu requests quit.
		Back();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void TheBoostPopupLeavesTheMainMenuInChargeOfTheBackKey()
	{
		StartGame();
		Record.setPlayerGold(5000);
		Tap("Boosts");
		Tap("FiftyDamage");
		Tap("ConfirmBoostNo");
		Back();
		Assert.True(Shown("MainMenuScreen"));
	}
}
