/*
 * Checks the store's paid packs, restore, free-gold video and daily bonus. Static answers and ad
 * flags are set before StartGame to choose each path, and every balance is read again after
 * Restart.
 */
using System;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class StoreTests : GameTest
{
	/// <summary>
	/// Store popups get a full second after each tap.
	/// </summary>
	protected override float TapSeconds => 1f;

	[Fact]
	public void UnpaidPacksShowTheGamesMessageAndRestoreGivesNothing()
	{
		StartGame();
		Tap("Store");
		foreach (string pack in new[] { "GoldPack3", "CashPack8" })
		{
			Tap(pack);
			// Gold and cash packs show the same message when unpaid.
			Assert.Equal("Unable to buy gold.", Text("UnsuccessfulPurchaseText"));
			Tap("UnsuccessfulPurchaseClose");
		}
		Tap("Restore");
		Assert.False(Shown("PurchaseSuccessful"));
		Restart();
		Assert.Equal(100, Record.getPlayerGold());
		Assert.Equal(100, Record.getPlayerCash());
	}

	[Fact]
	public void PaidPacksAddTheirAmountSavedAndShowSuccess()
	{
		// Set before StartGame so every purchase in this run is answered as paid.
		StoreManager.answerPaid = true;
		StartGame();
		Tap("Store");
		Tap("GoldPack2");
		Assert.True(Shown("PurchaseSuccessful"));
		Tap("PurchaseSuccessfulClose");
		Tap("CashPack7");
		Assert.True(Shown("PurchaseSuccessful"));
		Host.Run(2f);
		// Gold pack 2 adds 250 (100 to 350); cash pack 7 adds 100000 (100 to 100100).
		Assert.Equal("350", Text("PlayerGold"));
		Restart();
		Assert.Equal(350, Record.getPlayerGold());
		Assert.Equal(100100, Record.getPlayerCash());
	}

	[Theory]
	[InlineData(true, null, "VideoReward", 110)]
	[InlineData(false, null, "NoVideoReward", 100)]
	[InlineData(false, "LevelSelection", "VideoNotAvailableScreen", 100)]
	public void FreeGoldVideoGivesTenSavedOnCloseOrNothingWithoutVideo(bool ready, string screen, string popup, int gold)
	{
		// With a ready video the reward popup grants 10 gold; without one, either screen's popup
		// leaves gold at 100.
		AdsManager.rewardedVideoReady = ready;
		StartGame();
		if (screen != null) Tap(screen);
		Tap("FreeGold");
		Assert.True(Shown(popup + "Title"));
		if (ready) Assert.Equal("10", Text("RewardedGold"));
		Tap(popup + "Close");
		Assert.False(Shown(popup + "Title"));
		Restart();
		Assert.Equal(gold, Record.getPlayerGold());
	}

	[Theory]
	[InlineData(1439, false)]
	[InlineData(1441, true)]
	public void DailyBonusAndWelcomeBackOpenADayAfterTheClaimAndTheLastSave(int minutesAgo, bool opens)
	{
		StartGame();
		Assert.True(Shown("DailyBonus"));
		Assert.False(Shown("WelcomeBack"));
		Tap("DailyBonusAccept");
		Assert.False(Shown("DailyBonus"));
		Restart();
		Assert.False(Shown("DailyBonus"));

		// A day is 1440 minutes, so 1439 minutes ago is just inside it and 1441 just past it.
		// DateTime.ToBinary is stored as text.
		string time = DateTime.Now.AddMinutes(-minutesAgo).ToBinary().ToString();
		PlayerPrefs.SetString("lastRewardTime", time);
		PlayerPrefs.SetString("lastPlayDateTime", time);
		// Flushed so the restarted run reads the new times.
		PlayerPrefs.Flush();
		Restart();
		Assert.Equal(opens, Shown("DailyBonus"));
		Assert.Equal(opens, Shown("WelcomeBack"));
	}
}
