/*
 * Checks that the first start writes the save file with default figures and that a saved change is
 * read back after a restart.
 */
using System.IO;
using Xunit;

public class SaveTests : GameTest
{
	[Fact]
	public void FirstStartWritesTheDefaultRecordAndARestartReadsItBack()
	{
		StartGame();
		Assert.True(File.Exists(Path.Combine(data, "seamonsterdata.dat")));
		Assert.Equal(100, Record.getPlayerGold());
		Assert.Equal(1, Record.lastCompletedLevel);
		Assert.Equal((int)TutorialController.TutorialState.DONE, Record.tutorialState);
		Assert.Equal(PlayerDataController.GUN_STATE.EQUIPED, Record.GunsList[Constants.DIFAULT_GUN_ID - 1].gunState);

		// setPlayerGold adds, so -30 takes 100 down to 70.
		Record.setPlayerGold(-30);
		SingeltonBase<PlayerDataController>.Instance.Save();
		Restart();
		Assert.Equal(70, Record.getPlayerGold());
	}
}
