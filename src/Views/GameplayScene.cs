// View of the gameplay scene (Constants.ENV_1, loaded by LoadingLevelScript): the HUD first (ModeController's
// Awake reads HudMenuManager.instance), GamePlayManager, the effect pool, ModeController, the player (camera,
// weapons, radar, avatar and the tagged markers), WeaponController with the player's gun rigs, the
// navigation arrow and LevelsManager with a level per mission of MissionManager's table.
using UnityEngine;
using Sprites = BloodSpritesEnum.BloodSprites;

public static partial class Views {

	static void GameplayScene () {
		HudMenuManager hud = Hud ();
		GamePlayManager gamePlay = Add<GamePlayManager> ("GamePlayManager");
		gamePlay.HUD = hud.hudPanel;
		gamePlay.MissionEndMenu = Go ("MissionEndMenu", gamePlay.gameObject, false);

		// Effects the pool hands out by name; each goes back to the pool after a second.
		ObjectPoolNew pool = Add<ObjectPoolNew> ("ObjectPool");
		string[] effects = { "EnemyBullet", "BloodEffect", "ParticleHit", "WaterSplash", "WaterBloodEffect" };
		pool.prefabs = new GameObject[effects.Length];
		for (int i = 0; i < effects.Length; i++)
			(pool.prefabs[i] = Go (effects[i], pool.gameObject, false)).AddComponent<SelfDeactivator> ();
		SimpleHitScript hits = pool.gameObject.AddComponent<SimpleHitScript> ();
		hits.ParticleHit = pool.prefabs[2];
		hits.WaterSplash = pool.prefabs[3];
		hits.WaterBloodEffect = pool.prefabs[4];
		ModeController mode = Add<ModeController> ("ModeController");
		mode.enemyBullet = pool.prefabs[0];
		mode.bloodEffect = mode.bloodEffectHeadShot = pool.prefabs[1];

		GameObject player = Go ("Player", null, true, "Player");
		player.AddComponent<vp_FPController> ();
		player.AddComponent<vp_DamageHandler> ().MaxHealth = UserPrefs.MAX_HEALTH_VALUE;
		player.AddComponent<vp_FPPlayerEventHandler> ();
		vp_PlayerInventory inventory = player.AddComponent<vp_PlayerInventory> ();
		Add<RadarNew> ("Radar", player);
		DanController dan = Add<DanController> ("Dan", player);
		dan.tag = "DAN";
		dan.animator = dan.gameObject.AddComponent<Animator> ();
		Go ("DanFront", player, true, "DAN_F_ANGLE").transform.localPosition = new Vector3 (0, 0, 10);
		GameObject eye = Go ("MainCamera", player, true, "MainCamera");
		eye.transform.localPosition = new Vector3 (0, 1.6f, 0);
		eye.AddComponent<Camera> ();
		eye.AddComponent<SoldierCameraCS> ();
		Go ("MainPivotPoint", eye, true, "MainPivotPoint");

		// The gun rigs in weaponsList order (the pistol rig serves ids 0 and 1), each the player's weapon
		// for the PlayerData gun of that id (MenuScene's table) and its firing pivot.
		WeaponController weapons = Add<WeaponController> ("WeaponController");
		weapons.animator = weapons.gameObject.AddComponent<Animator> ();
		weapons.shotSounds = new AudioClip[7];
		weapons.pistolsTextures = new Texture[2];
		weapons.tutorialBulletPoint = Go ("TutorialBulletPoint", eye);
		int[] gunIds = { Constants.DIFAULT_GUN_ID, 1, 3, 2, 6, 4 };
		GameObject[][] rigs = new GameObject[gunIds.Length][];
		for (int i = 0; i < gunIds.Length; i++) {
			int id = gunIds[i];
			GameObject gun = Go ((string)guns[id - 1, 0], eye);
			gun.AddComponent<MeshRenderer> ();
			gun.AddComponent<vp_FPWeapon> ();
			gun.AddComponent<vp_FPWeaponShooter> ().Damage = (float)guns[id - 1, 1];
			gun.AddComponent<vp_FPWeaponReloader> ();
			gun.AddComponent<PlayerCapacityController> ().id = id;
			inventory.m_ItemCapInstances.Add (new vp_Inventory.ItemCap { Type = new vp_UnitType { name = "Bullet" + id }, Cap = (int)guns[id - 1, 4] });
			GameObject pivot = Go ("PivotPoint", gun);
			// The pistol's textures go on its rig's entries 0 and 2.
			rigs[i] = i == 0 ? new[] { gun, pivot, gun, pivot } : new[] { gun, pivot };
		}
		weapons.gunPistol = rigs[0];
		weapons.gunShort_Pistol = rigs[1];
		weapons.gun_UMP = rigs[2];
		weapons.gunAK_47 = rigs[3];
		weapons.gun_ACWR = rigs[4];
		weapons.ShotGun = rigs[5];

		NavigationController navigation = Add<NavigationController> ("NavigationManager");
		navigation.tag = "NavigationManager";
		navigation.arrow = Go ("Arrow", navigation.gameObject).transform;

		LevelsManager levels = Add<LevelsManager> ("Environment");
		hud.environment = levels.gameObject;
		levels.Levels = new GameObject[24];
		for (int n = 0; n < levels.Levels.Length; n++)
			levels.Levels[n] = Level (levels.gameObject, n + 1);
		DressGameplay (hud, eye, navigation, levels);
	}

	static HudMenuManager Hud () {
		HudMenuManager hud = Add<HudMenuManager> ("HUD");
		GameObject panel = hud.hudPanel = Go ("HudPanel", hud.gameObject, false);
		hud.enemyCountLabel = Label (panel, "EnemyCount");
		hud.powerPointsLabel = Label (panel, "PowerPoints", "0");
		hud.instructionLabel = Note (panel, "Instruction", "").GetComponent<UILabel> ();
		hud.instructionLabel.tag = "InstructionLabel";
		hud.enemyInfoLabel = Note (panel, "EnemyInfo", "").GetComponent<UILabel> ();
		hud.alert = Note (panel, "Alert", "Last wave!");
		hud.headShot = Note (panel, "HeadShot", "Head shot!");
		hud.floatingMessage = Note (panel, "FloatingMessage", "");
		hud.healthBar = Add<UISprite> ("HealthBar", panel);
		hud.shieldBar = Add<UISprite> ("ShieldBar", panel, false);
		hud.bossHealthBar = Add<UISprite> ("BossHealthBar", panel, false);
		hud.aimTarget = Go ("AimTarget", panel);
		hud.controls = Go ("Controls", panel);
		hud.fireButton = Button (hud.controls, "Fire", hud, "Fire");
		Button (hud.controls, "Pause", hud, "Pause");
		string[] powers = { "SlowMotion", "ShockWave", "Health30", "Damage50" };
		hud.powerUpButtons = new GameObject[powers.Length];
		for (int i = 0; i < powers.Length; i++) {
			hud.powerUpButtons[i] = Button (hud.controls, powers[i], hud, "UsePowerUp", i);
			Label (hud.powerUpButtons[i], powers[i] + "Label", powers[i]);
		}
		hud.scratchSprites = new GameObject[8];
		hud.venomSprites = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			hud.scratchSprites[i] = Note (panel, "Scratch" + (Sprites)i, "Scratch");
			hud.venomSprites[i] = Note (panel, "Venom" + (Sprites)i, "Venom");
		}
		hud.overlay = Go ("Overlay", hud.gameObject, false);
		hud.story = Go ("Story", hud.gameObject, false);
		Button (hud.story, "SkipStory", hud, "skipStory");
		return hud;
	}

	/// <summary>A label that starts hidden, for a mark or message that the code shows.</summary>
	static GameObject Note (GameObject parent, string name, string text) {
		GameObject note = Label (parent, name, text).gameObject;
		note.SetActive (false);
		return note;
	}

	/// <summary>The level of mission n: two areas, the first open, each with a wave of one enemy: one
	/// walks between the area's destinations, the other (BOSS, the enemy of MissionManager's table)
	/// runs at the player. Clearing the first area opens the second. A power-up crate stands aside.</summary>
	static GameObject Level (GameObject parent, int n) {
		GameObject level = Go ("Level" + n, parent, false);
		AreaController areas = Add<AreaController> ("Areas", level);
		areas.MiniMissions = new BoxCollider[2];
		MiniMission[] minis = new MiniMission[2];
		for (int a = 0; a < 2; a++) {
			MiniMission mini = minis[a] = Add<MiniMission> ("Area" + (a + 1), level);
			mini.gameObject.layer = 2;
			mini.transform.localPosition = new Vector3 (a * 10, 1.4f, 40 + a * 20);
			(areas.MiniMissions[a] = mini.gameObject.AddComponent<BoxCollider> ()).enabled = a == 0;
			areas.MiniMissions[a].isTrigger = true;
			mini.MissionID = a + 1;
			mini.NextMissionID = a + 2;
			mini.areaController = mini.zombiesController = areas;
			mini.showText = true;
			mini.MiniMissionCompleteText = "Area " + (a + 1) + " clear";
			EnemyWave wave = Add<EnemyWave> ("Wave", mini.gameObject);
			wave.minimission = mini;
			EnemySelfCreator creator = Add<EnemySelfCreator> ("Enemy", wave.gameObject);
			creator.Name = creator.PrefabName = a == 0 ? EnemyEnums.Name.HAMMER_HEAD_SHARK : EnemyEnums.Name.BOSS;
			creator.size = EnemyEnums.Size.MEDIUM;
			creator.health = EnemyEnums.Health.LOW;
			creator.enemyWave = wave;
			for (int d = 0; d < 3; d++) {
				EnemyDestination point = Add<EnemyDestination> ("Point" + (d + 1), mini.gameObject);
				point.gameObject.layer = 2;
				point.transform.localPosition = new Vector3 (d * 12 - 12, 0, d == 1 ? 15 : 5);
				point.destinationType = EnemyDestination.DestinationType.VISIBLE_DESTINATION;
				point.gameObject.AddComponent<BoxCollider> ().isTrigger = true;
			}
		}
		minis[0].nextMissionDirection = minis[1].gameObject;
		minis[0].holesForNextMiniMission = Go ("PathToArea2", level, false);

		// Tapped in the world (NGUI's click on its collider), as the player does to open it.
		PowerController crate = Add<PowerController> ("Crate", level);
		crate.transform.localPosition = new Vector3 (-8, 0.5f, 5);
		crate.gameObject.AddComponent<BoxCollider> ();
		crate.gameObject.AddComponent<UIButton> ().onClick.Add (new EventDelegate (crate, "openCrate"));
		crate.audioSource = crate.gameObject.AddComponent<AudioSource> ();
		crate.gameObject.AddComponent<SelfDestructor> ().enabled = false;
		crate.crate = Go ("CrateBox", crate.gameObject);
		crate.crateBreakEffect = Go ("CrateBreak", crate.gameObject, false);
		crate.arrow = Go ("CrateArrow", crate.gameObject, false);
		return level;
	}
}
