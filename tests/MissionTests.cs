/*
 * Checks entry into a mission: Play goes through the loading state into gameplay with only the
 * chosen level's scene and its HUD, and only missions up to lastCompletedLevel accept a tap.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void PlayGoesThroughTheLoadingScreenToTheMissionWithTheHudRegistered()
	{
		StartGame();
		Tap("Play");
		Tap("Mission1");
		Tap("PlayMission");
		// The tap's 0.1 s is still within loading.
		Assert.Equal(GameManager.GameState.LOADING, Current);
		Assert.NotNull(Host.Find("Loading(Clone)/LoadingText"));

		Host.Run(2f);
		Assert.Equal(GameManager.GameState.GAMEPLAY, Current);
		Assert.Null(Host.Find("Loading(Clone)"));
		Assert.NotNull(Host.Find("Level1"));
		// Only the chosen mission's level object is present.
		Assert.Null(Host.Find("Level2"));
		Assert.Equal("0/2", Host.Find("HUD/HudPanel/EnemyCount").GetComponent<UILabel>().text);
		// MenuManager reaches the HUD only through the screen registered under GAMEPLAY.
		SingeltonBase<MenuManager>.Instance.showText("Go");
		Assert.Equal("Go", Host.Find("HUD/HudPanel/Instruction").GetComponent<UILabel>().text);
	}

	[Fact]
	public void OnlyMissionsUpToTheLastCompletedOneAreOpen()
	{
		StartGame();
		Tap("Play");
		Assert.Null(Host.Find("Mission1/Lock"));
		Assert.NotNull(Host.Find("Mission2/Lock"));
		// A locked tile leaves the screen where it is, with Mission 1 still selected.
		Tap("Mission2");
		Assert.NotNull(Host.Find("MissionsScreen"));
		Assert.NotNull(Host.Find("Mission1/Selected"));

		// Saved before Restart so the next run starts with mission 2 open and selected.
		Record.lastCompletedLevel = 2;
		SingeltonBase<PlayerDataController>.Instance.Save();
		Restart();
		Tap("Play");
		Assert.Null(Host.Find("Mission2/Lock"));
		Assert.NotNull(Host.Find("Mission3/Lock"));
		Assert.NotNull(Host.Find("Mission2/Selected"));
		Tap("Mission3");
		Assert.Null(Host.Find("InventoryScreen"));
		Tap("Mission1");
		Assert.NotNull(Host.Find("InventoryScreen"));
		// Choosing mission 1 after mission 2 was selected records mission 1 as current.
		Assert.Equal(1, UserPrefs.currentMissionNo);
	}
}
