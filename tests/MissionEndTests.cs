/*
 * Plays mission 1 to its end and checks what follows: reward labels and balances, XP from
 * accuracy, rank-ups with their rewards, the rating prompt, the cross-promotion when no
 * interstitial is ready, revival for gold or video, failure, and pausing. RunUntil is the sync
 * point between steps and each balance is checked again after Restart.
 */
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

public class MissionEndTests : GameTest
{
	const string Shark = "HAMMER_HEAD_SHARK(Clone)", Boss = "BOSS(Clone)";

	static vp_DamageHandler Player => GameObject.FindWithTag("Player").GetComponent<vp_DamageHandler>();

	static void RunUntil(State state)
	{
		// Steps 0.1 s up to 200 times (20 s) until the state is reached, then gives the screen one
		// more second.
		for (int i = 0; i < 200 && Current != state; i++) Host.Run(0.1f);
		Assert.Equal(state, Current);
		Host.Run(1f);
	}

	/// <summary>From the main menu into mission 1 with gold and XP set, past the loading screen.</summary>
	void Play(long gold = 100, long xp = 0)
	{
		StartGame();
		// Gold is set by adding the difference; XP starts at 0 on a new run.
		Record.setPlayerGold(gold - Record.getPlayerGold());
		Record.setPlayerExperiencePoints(xp);
		Tap("Play");
		Tap("Mission1");
		Tap("PlayMission");
		RunUntil(State.GAMEPLAY);
	}

	/// <summary>Three head shots fell each enemy of mission 1; the last one fires the bullet camera.</summary>
	void Win()
	{
		foreach (string enemy in new[] { Shark, Boss })
			for (int i = 0; i < 3; i++)
			{
				// Waits for the gun before aiming; with the 0.1 s of each tap, shots are 0.5 s
				// apart.
				Host.Run(0.4f);
				Camera.main.transform.LookAt(Host.Find(enemy + "/Head").transform);
				Tap("Fire");
			}
		Assert.Equal(State.LASTBULLETANIMATION, Current);
		Assert.NotNull(Host.Find("BulletWithCamera(Clone)"));
	}

	static void Lose()
	{
		Player.CurrentHealth = 1f;
		RunUntil(State.REVIVE);
	}

	/// <summary>
	/// Errors mentioning the rate-us prompt are left out of the check.
	/// </summary>
	static void NoErrors() => Assert.DoesNotContain(Host.Log, line => line.StartsWith("ERROR") && !line.Contains("Show rate us"));

	[Fact]
	public void AWinShowsAndGrantsItsRewardsAndOpensOneMissionRetryReplaysItAndContinueBringsTheMenuBack()
	{
		Play();
		Win();
		Host.KeyDown(KeyCode.Escape);
		RunUntil(State.LEVELCOMPLETE);
		Assert.Equal("MISSION COMPLETE", Text("MissionEnd/MissionComplete"));
		Assert.Equal(("2", "50", "52", "3000"), (Text("Kills"), Text("Bonus"), Text("TotalGold"), Text("TotalCash")));
		// Gold 100 + 52 = 152, cash 100 + 3000 = 3100, and the win opens mission 2.
		Assert.Equal((152L, 3100L, 2), (Record.getPlayerGold(), Record.getPlayerCash(), Record.lastCompletedLevel));
		// XP: accuracy 100 (every shot hit) + 75 + 3 per kill.
		Assert.Equal(181L, Record.getPlayerExperiencePoints());

		Tap("Retry");
		RunUntil(State.GAMEPLAY);
		Assert.Equal("0/2", Text("HUD/HudPanel/EnemyCount"));
		Win();
		RunUntil(State.LEVELCOMPLETE);
		// Winning mission 1 again does not open another mission.
		Assert.Equal(2, Record.lastCompletedLevel);

		// The third end of the run asks for a rating before the menu.
		Tap("Continue");
		Tap("NotEnjoying");
		RunUntil(State.MAINMENU);
		// Two wins: gold 152 + 52 = 204, cash 3100 + 3000 = 6100.
		Assert.Equal(("204", "6100", "Mission 2"), (Text("TopBar/PlayerGold"), Text("TopBar/PlayerCash"), Text("MissionLabel")));
		// Two wins of 181 XP reach rank 2 (300).
		Assert.NotNull(Host.Find("RankUp"));
		NoErrors();
		Restart();
		// XP is 2 × 181 = 362 and the rating answer is kept after the restart.
		Assert.Equal((204L, 6100L, 2, 362L), (Record.getPlayerGold(), Record.getPlayerCash(), Record.lastCompletedLevel, Record.getPlayerExperiencePoints()));
		Assert.True(UserPrefs.isRatesUS);
	}

	[Fact]
	public void XpCountsTheShareOfShotsThatHit()
	{
		Play();
		// Aiming straight up makes this first shot miss before the six hits.
		Camera.main.transform.LookAt(Camera.main.transform.position + Vector3.up);
		Tap("Fire");
		Win();
		RunUntil(State.LEVELCOMPLETE);
		// 6 hits of 7 shots: accuracy 85 + 75 + 3 per kill.
		Assert.Equal(166L, Record.getPlayerExperiencePoints());
	}

	[Fact]
	public void WithNoInterstitialTheEndScreenWaitsBehindTheCrossPromotion()
	{
		// Set before Play, so the whole mission runs without an interstitial.
		AdsManager.interstitialReady = false;
		Play();
		Win();
		RunUntil(State.CPCategory);
		Host.KeyDown(KeyCode.Escape);
		Host.Run(0.1f);
		// Back does not bring up the end screen while the cross-promotion is open.
		Assert.Null(Host.Find("LevelCompleteScreen(Clone)"));
		Tap("CrossPromotionNotNow");
		Assert.Equal(State.LEVELCOMPLETE, Current);
		Assert.NotNull(Host.Find("LevelCompleteScreen(Clone)/MissionEnd"));
		NoErrors();
	}

	[Fact]
	public void ALostMissionOffersARevivalAndDieShowsTheFailScreenWithNoGold()
	{
		Play();
		Lose();
		Assert.Equal("10 GOLD", Text("ReviveGoldCost"));
		Tap("Die");
		Assert.Equal(State.LEVELFAIL, Current);
		Host.Run(1f);
		Assert.Equal("MISSION FAILED", Text("MissionEnd/MissionFail"));
		Assert.Null(Host.Find("MissionEnd/MissionComplete"));
		Tap("Continue");
		RunUntil(State.MAINMENU);
		Assert.Equal(("100", "Mission 1"), (Text("TopBar/PlayerGold"), Text("MissionLabel")));
		// A failed mission adds no gold and opens no mission.
		Assert.Equal((100L, 1), (Record.getPlayerGold(), Record.lastCompletedLevel));
	}

	[Theory]
	[InlineData("ReviveGold", 10, 0, true)]
	[InlineData("ReviveVideo", 10, 10, true)]
	[InlineData("ReviveGold", 9, 9, false)]
	public void AGoldRevivalCostsTenGoldAVideoOneIsFreeAndBothRestoreHealth(string button, long gold, long goldAfter, bool revived)
	{
		Play(gold);
		Lose();
		// With 9 gold the gold button does not take the click.
		Assert.Equal(revived, UICamera.Click(Host.Find(button)));
		if (!revived)
			Host.Find("ReviveScreen(Clone)").GetComponent<ReviveMenuManager>().UseGoldToRevive();
		Host.Run(0.1f);
		Assert.Equal(revived ? State.GAMEPLAY : State.REVIVE, Current);
		Assert.Equal(goldAfter, Record.getPlayerGold());
		if (!revived) return;
		Assert.Null(Host.Find("ReviveScreen(Clone)"));
		Assert.Equal(Player.MaxHealth, Player.CurrentHealth);
		Assert.NotNull(Host.Find("Fire"));
		// A revived player can lose again and reach the revive screen once more.
		Lose();
	}

	[Theory]
	[InlineData(119, 2)]
	[InlineData(118, 1)]
	public void ARankComesAtItsXpAndItsPopupsRewardsAreAddedAndSaved(long xp, int rank)
	{
		// One win gives 181 XP, and rank 2 needs 300: 119 + 181 = 300 ranks up, 118 + 181 = 299
		// does not.
		Play(100, xp);
		Win();
		RunUntil(State.LEVELCOMPLETE);
		Tap("Continue");
		RunUntil(State.MAINMENU);
		Assert.Equal(rank, Record.getPlayerRank());
		Assert.Equal(rank == 2, Host.Find("RankUp") != null);
		if (rank == 1) return;
		Assert.Equal(("2", "200", "100", "30"), (Text("RankUpRank"), Text("RankUpCash"), Text("RankUpGold"), Text("RankUpBullets")));
		int bullets = Record.GunsList[0].totalBullets;
		Tap("RankUpClose");
		Host.Run(1f);
		Assert.Null(Host.Find("RankUp"));
		Restart();
		// Rank-up rewards are added on top of the win: gold 100 + 52 + 100 = 252, cash 100 + 3000
		// + 200 = 3300.
		Assert.Equal((252L, 3300L, bullets + 30, 2), (Record.getPlayerGold(), Record.getPlayerCash(), Record.GunsList[0].totalBullets, Record.getPlayerRank()));
	}

	[Fact]
	public void TheBackKeyAndThePauseButtonPauseAndResume()
	{
		Play();
		// The first pass pauses and resumes with Escape, the second with the pause screen's
		// buttons.
		foreach (bool key in new[] { true, false })
		{
			if (key) Host.KeyDown(KeyCode.Escape); else UICamera.Click(Host.Find("Pause"));
			Host.Run(0.1f);
			Assert.Equal(State.PAUSED, Current);
			Assert.Equal(0f, Time.timeScale);
			Vector3 boss = Host.Find(Boss).transform.position;
			Host.Run(1f);
			// With timeScale at 0 the boss keeps its position through a second of frames.
			Assert.Equal(boss, Host.Find(Boss).transform.position);
			if (key) Host.KeyDown(KeyCode.Escape); else UICamera.Click(Host.Find("PauseScreen(Clone)/Resume"));
			Host.Run(0.1f);
			Assert.Equal(State.GAMEPLAY, Current);
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(Host.Find("PauseScreen(Clone)"));
		}
		NoErrors();
	}
}
