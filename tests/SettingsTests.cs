/*
 * Checks that settings chosen in the popup and on the settings screen reach the sound manager,
 * persist across a restart and show in the sprites, that loading a mission plays its music, and
 * that reloading the menu keeps one record controller.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	/// <summary>
	/// Reads the sprite name, which is how the selected toggle is shown.
	/// </summary>
	static string Sprite(string name) => Host.Find(name).GetComponent<UISprite>().spriteName;

	[Fact]
	public void SettingsPopupChoicesReachTheSoundManagerAndSurviveARestart()
	{
		StartGame();
		Tap("Settings");
		Tap("SoundOff");
		Tap("MusicOff");
		Tap("AutoFireOn");
		// The sound manager reports each change in the log.
		Assert.Contains("LOG: SoundManager: muted", Host.Log);
		Assert.Contains("LOG: SoundManager: music muted", Host.Log);

		Restart();
		Assert.False(UserPrefs.isSoundEnabled);
		Assert.False(UserPrefs.isMusicEnabled);
		Assert.True(Record.autoFire);
		Tap("Settings");
		Assert.Equal("off-selected", Sprite("SoundOff"));
		Assert.Equal("off-selected", Sprite("MusicOff"));
		Assert.Equal("auto-selected", Sprite("AutoFireOn"));
	}

	[Fact]
	public void SettingsScreenTogglesShareTheSavedAutoFireAndSound()
	{
		StartGame();
		Tap("Settings");
		Tap("AutoFireOn");
		// The settings screen starts from the value the popup set, so tapping its toggle turns
		// auto fire off again.
		Tap("ShowSettings");
		Assert.NotNull(Host.Find("FireToggleOn"));
		Tap("FireToggleOn");
		Tap("SoundsToggleOn");
		Assert.NotNull(Host.Find("SoundsToggleOff"));

		Restart();
		Assert.False(Record.autoFire);
		Assert.False(UserPrefs.isSoundEnabled);
	}

	[Fact]
	public void LoadingAMissionLeavesMusicOnAndItsMusicPlays()
	{
		StartGame();
		Tap("Play");
		Tap("Mission1");
		Tap("PlayMission");
		// Four seconds covers the loading screen and the start of the mission's music.
		Host.Run(4f);
		Assert.Equal(GameManager.GameState.GAMEPLAY, SingeltonBase<GameManager>.Instance.GetCurrentGameState());
		Assert.True(UserPrefs.isMusicEnabled);
		Assert.Contains("LOG: SoundManager: play GAMEPLAYSOUND", Host.Log);
	}

	[Fact]
	public void ReloadingTheMenuSceneKeepsOneRecordController()
	{
		StartGame();
		Host.LoadScene(Constants.SCENE_MENU);
		Host.Run(0.5f);
		// Loading the menu scene a second time leaves a single controller.
		Assert.Single(Object.FindObjectsOfType(typeof(PlayerDataController)));
	}
}
