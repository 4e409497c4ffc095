/*
 * Drives whole missions through the loading screen and checks enemy behaviour: movement, health
 * scaled by mission, damage per body part, kill counting, the area unlock and ragdoll fade after a
 * kill, the last-kill slow motion, and player damage up to the revive screen. Play and Shoot are
 * the shared steps, and Shoot's wait sets the pace of every shot.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
	const string Shark = "HAMMER_HEAD_SHARK(Clone)", Boss = "BOSS(Clone)";

	/// <summary>From the main menu into mission n (open), past the loading screen.</summary>
	void Play(int mission)
	{
		StartGame();
		// Setting lastCompletedLevel to the mission number opens that mission's tile, so Mission +
		// mission can be tapped without winning the ones before it.
		Record.lastCompletedLevel = mission;
		Tap("Play");
		Tap("Mission" + mission);
		Tap("PlayMission");
		// Two seconds carries the game past the loading screen into gameplay.
		Host.Run(2f);
	}

	static EnemyController Enemy(string name) => Host.Find(name).GetComponent<EnemyController>();

	/// <summary>Once the gun may fire again, aims at the enemy's part and taps fire.</summary>
	static void Shoot(string enemy, string part)
	{
		// This wait runs before the aim, so consecutive calls are spaced at least 0.4 s apart.
		Host.Run(0.4f);
		Camera.main.transform.LookAt(Host.Find(enemy + "/" + part).transform);
		UICamera.Click(Host.Find("Fire"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void TheLevelsEnemiesAppearMoveAndFallToEnoughHits(int mission)
	{
		Play(mission);
		Vector3 start = Host.Find(Boss).transform.position;
		Host.Run(1f);
		Assert.NotEqual(start, Host.Find(Boss).transform.position);
		EnemyController shark = Enemy(Shark);
		RagdollDisappearnce ragdoll = shark.GetComponent<RagdollDisappearnce>();
		// Adds a second renderer on the head next to the first listed one, so the fade check later
		// covers more than one body part.
		ragdoll.meshRenderes = new[] { ragdoll.meshRenderes[0], Host.Find(Shark + "/Head").AddComponent<SkinnedMeshRenderer>() };
		// Shark health rises by 40 per mission: 180 in mission 1 and 260 in mission 3.
		float health = 180 + 40 * (mission - 1);
		Assert.Equal(health, shark.health.health);

		int shots = 0;
		// Body shots do 40, so the loop stops at the first multiple of 40 that reaches the health:
		// 5 shots (200) for 180 and 7 shots (280) for 260. The shark must still be alive before
		// each of them.
		for (; shots * 40 < health; shots++)
		{
			Assert.False(shark.isDead);
			Shoot(Shark, "Body");
		}
		Assert.True(shark.isDead);
		Assert.Equal(shots, MissionManager.totalShots);
		Assert.Equal(1, MissionManager.totalKills);
		Assert.Equal("1/2", Host.Find("HUD/HudPanel/EnemyCount").GetComponent<UILabel>().text);
		// Killing the shark clears the first area, which enables the collider that leads into the
		// second.
		Assert.True(Host.Find("Level" + mission + "/Area2").GetComponent<BoxCollider>().enabled);
		Assert.Equal("Area 1 clear", Host.Find("HUD/HudPanel/Instruction").GetComponent<UILabel>().text);
		// After three seconds every listed renderer, including the added one, must show alpha
		// below 1.
		Host.Run(3f);
		foreach (SkinnedMeshRenderer body in ragdoll.meshRenderes)
			Assert.True(body.materials[0].color.a < 1f);
	}

	[Theory]
	[InlineData("Body", 40f, false)]
	[InlineData("Head", 80f, false)]
	[InlineData("RLeg", 40f, true)]
	[InlineData("LLeg", 40f, true)]
	public void AHitTakesTheGunsDamageDoubleOnTheHeadAndALegShotMakesItCrawl(string part, float damage, bool crawls)
	{
		Play(1);
		EnemyController shark = Enemy(Shark);
		Shoot(Shark, part);
		// MAX_HEALTH minus the damage: 40 on the body or a leg, 80 on the head.
		Assert.Equal(shark.health.MAX_HEALTH - damage, shark.health.health);
		Assert.Equal(crawls, shark.isCrawling);
		Assert.Equal(part == "Head" ? 1 : 0, MissionManager.headShots);
	}

	[Fact]
	public void TheLastKillOfTheMissionsTotalStartsTheMissionsEnd()
	{
		Play(2);
		// Three head shots at 80 each leave no enemy standing, and the last kill enters the
		// bullet-camera state with time slowed to 0.35.
		for (int i = 0; i < 3; i++) Shoot(Shark, "Head");
		for (int i = 0; i < 3; i++) Shoot(Boss, "Head");
		Assert.Equal(2, MissionManager.currentMission.enemyKilled);
		Assert.Equal(2, MissionManager.currentMission.TotalEnemiesToKill);
		Assert.Equal(2, MissionManager.totalKills);
		Assert.Equal(GameManager.GameState.LASTBULLETANIMATION, Current);
		Assert.True(MissionManager.LastBullet);
		Assert.Equal(0.35f, Time.timeScale);
	}

	[Theory]
	[InlineData(1, 3f)]
	[InlineData(2, 6f)]
	public void AnAttackingEnemyLowersThePlayersHealthUntilTheReviveScreen(int mission, float damage)
	{
		Play(mission);
		vp_DamageHandler player = GameObject.FindWithTag("Player").GetComponent<vp_DamageHandler>();
		// Waits up to 300 steps of 0.1 s (30 s) for the first hit, which takes 3 health in mission
		// 1 and 6 in mission 2.
		for (int i = 0; i < 300 && player.CurrentHealth == player.MaxHealth; i++) Host.Run(0.1f);
		Host.Run(0.1f);
		Assert.Equal(player.MaxHealth - damage, player.CurrentHealth);
		// The HUD bar's fill matches the health fraction to three decimal places.
		Assert.Equal(player.CurrentHealth / player.MaxHealth, Host.Find("HUD/HudPanel/HealthBar").GetComponent<UISprite>().fillAmount, 3);

		// Setting health to 1 lets the next hit end the player; the loop then waits up to 10 s to
		// leave gameplay.
		player.CurrentHealth = 1f;
		for (int i = 0; i < 100 && Current == GameManager.GameState.GAMEPLAY; i++) Host.Run(0.1f);
		Assert.Equal(GameManager.GameState.REVIVE, Current);
		Assert.True(GameManager.isGameOver);
	}
}
