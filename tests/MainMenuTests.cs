using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	static string Text(string name) => Host.Find(name).GetComponent<UILabel>().text;
	static bool Shown(string name) => Host.Find(name) != null;

	static void Tap(string name)
	{
		Assert.True(UICamera.Click(Host.Find(name)), name);
		Host.Run(0.1f);
	}

	static void Back()
	{
		Host.KeyDown(KeyCode.Escape);
		Host.Run(0.6f);
	}

	[Fact]
	public void FirstStartShowsTheMainMenuWithThePlayersFigures()
	{
		StartGame();
		Assert.Equal(GameManager.GameState.MAINMENU, SingeltonBase<GameManager>.Instance.GetCurrentGameState());
		Assert.Equal("1", Text("PlayerRank"));
		Assert.Equal("100", Text("PlayerGold"));
		Assert.Equal("100", Text("PlayerCash"));
		Assert.Equal("Mission 1", Text("MissionLabel"));
	}

	[Fact]
	public void BackClosesThePopupThenWalksBackAndTwoPressesOnTheMainMenuQuit()
	{
		StartGame();
		Tap("DailyBonusClose");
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
		Back();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void AScreenSwitchBetweenTwoBackPressesOnTheMainMenuKeepsTheGameRunning()
	{
		StartGame();
		Back();
		Tap("Play");
		Back();
		Assert.True(Shown("MainMenuScreen"));
		Assert.False(Host.QuitRequested);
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
