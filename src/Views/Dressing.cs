// The scripts that dress the screens and levels (fades, blinks, button and panel animations, loading
// and camera effects), each put on the view object that its fields and lookups point to. Each
// function runs at the end of the view builder it dresses.
using UnityEngine;
using Screens = MainMManager.SCREEN_NAMES;

public static partial class Views {

	static void DressMainMenu (MainMManager menu) {
		GameObject main = menu.ScreenList[(int)Screens.MAIN_MENU], bar = menu.playerRank.transform.parent.gameObject;
		GameObject play = main.transform.Find ("Play").gameObject;
		// The four sprites that MainMenuScript runs round the mission button, each faded by FadeInFadeOut.
		MainMenuScript script = main.AddComponent<MainMenuScript> ();
		script.topSprite = Fading (play, "TopSprite");
		script.bottomSprite = Fading (play, "BottomSprite");
		script.leftSprite = Fading (play, "LeftSprite");
		script.rightSprite = Fading (play, "RightSprite");
		script.bullet = Add<UISprite> ("Bullet", play, false).gameObject;
		script.buttonSprite = play.GetComponent<UISprite> ();
		// The glow that GlowingButton shows now and then, hidden until then.
		play.AddComponent<GlowingButton> ().background = Fading (play, "PlayGlow", false);
		UISprite freeGold = main.transform.Find ("FreeGold").GetComponent<UISprite> ();
		freeGold.gameObject.AddComponent<FreeCashBtn> ().background = freeGold;
		main.AddComponent<AnimationBottom> ();
		bar.AddComponent<AnimationTop> ();
		menu.plusGold.AddComponent<BlinkSprite> ();
		// The rank's wings, at the size GlowAnimation gives them back after each glow.
		for (int i = 0; i < 2; i++) {
			UISprite wing = Add<UISprite> (i == 0 ? "LeftWing" : "RightWing", bar);
			wing.spriteName = i == 0 ? "left-wing" : "right-wing";
			wing.transform.localScale = new Vector3 (184, 125, 1);
			wing.gameObject.AddComponent<GlowAnimation> ().isLeftWing = i == 0;
		}
		// BulletAnimation flies at least 12 bullets a round.
		BulletAnimation bullets = menu.MainMenuBg.AddComponent<BulletAnimation> ();
		bullets.bullets = new UISprite[12];
		for (int i = 0; i < bullets.bullets.Length; i++)
			bullets.bullets[i] = Add<UISprite> ("MenuBullet" + (i + 1), menu.MainMenuBg);
		menu.SubMenusList[(int)MainMManager.SUB_SCREEN_NAMES.RANK_UP].GetComponent<RankUpMenuManager> ().rank.gameObject.AddComponent<AnimationZoomOut> ();
		menu.ScreenList[(int)Screens.INVENTORY].transform.Find ("PlayMission").gameObject.AddComponent<AnimateButton> ();
	}

	static GameObject Fading (GameObject parent, string name, bool active = true) {
		GameObject sprite = Add<UISprite> (name, parent, active).gameObject;
		sprite.AddComponent<FadeInFadeOut> ();
		return sprite;
	}

	/// <summary>A pulsing caption and a bar that fills from 0.5 s to 1.5 s, when LoadingLevelScript loads.</summary>
	static void DressLoading (GameObject root) {
		root.transform.Find ("LoadingText").gameObject.AddComponent<FadeInFadeOutLabel> ();
		TriggerStatus bar = Add<TriggerStatus> ("LoadingBar", root);
		bar.parkingSlider = bar.gameObject.AddComponent<UISlider> ();
		bar.isAutoFill = true;
		bar.fillSpeed = 1f;
	}

	static void DressGameplay (HudMenuManager hud, GameObject eye, NavigationController navigation, LevelsManager levels) {
		// The navigation arrow blinks by its renderer, as NavigationText has it blink.
		navigation.arrow.gameObject.AddComponent<MeshRenderer> ();
		navigation.arrow.gameObject.AddComponent<Blink> ().isContineousBlink = true;
		// FishEyeEffect swings the camera's fisheye between 0 and these strengths.
		Fisheye fisheye = eye.AddComponent<Fisheye> ();
		fisheye.strengthX = fisheye.strengthY = -0.2f;
		eye.AddComponent<FishEyeEffect> ();
		eye.AddComponent<StartingCameraEffect> ().skipBtn = hud.story.transform.Find ("SkipStory").gameObject;
		GameObject dan = eye.transform.parent.Find ("Dan").gameObject;
		dan.AddComponent<SharkAIDiver> ().behaviourTree = dan.AddComponent<BehaviorDesigner.Runtime.BehaviorTree> ();
		// The crate's break effect plays once and is then removed.
		foreach (GameObject level in levels.Levels) {
			GameObject effect = level.transform.Find ("Crate/CrateBreak").gameObject;
			effect.AddComponent<ParticleSystem> ();
			effect.AddComponent<DestroyParticles> ();
		}
	}

	/// <summary>The body that RagdollDisappearnce fades once EnemyController enables it at death.</summary>
	static void DressEnemy (GameObject enemy) {
		RagdollDisappearnce ragdoll = enemy.AddComponent<RagdollDisappearnce> ();
		ragdoll.enabled = false;
		ragdoll.meshRenderes = new[] { enemy.transform.Find ("Body").gameObject.AddComponent<SkinnedMeshRenderer> () };
		ragdoll.materilasList = new[] { new Material () };
	}
}
