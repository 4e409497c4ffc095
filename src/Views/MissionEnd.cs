// Views of the mission's end: BulletWithCamera, the last-bullet camera that EnemyController fires
// from the tag "MainPivotPoint" at the last kill, and the Menus/SubMenus screens that
// MenuManager.SwitchMenu loads for LEVELCOMPLETE, LEVELFAIL, LEVELENJOY, RATEUS, REVIVE and PAUSED.
// The end screens carry MissionEndMenuManager, which picks its view from the state; LevelEnjoyScreen
// and RateUsScreen open on its rate prompts. The pause screen has no script: it is tagged "Paused",
// which HudMenuManager.Pause registers, and its button is the HUD's pause toggle. GAMECOMPLETE's
// popup is a plain state popup (VideoResultScreens.cs).
using UnityEngine;

public static partial class Views {

	static Object BulletWithCamera () {
		LastBulletAnimation bullet = Add<LastBulletAnimation> ("BulletWithCamera");
		bullet.MyRenderer = bullet.gameObject.AddComponent<MeshRenderer> ();
		(bullet.camera = Go ("BulletCamera", bullet.gameObject)).AddComponent<Camera> ();
		return bullet.gameObject;
	}

	/// <summary>rateUs: the rate prompt shown from the start (1: enjoying the game?, 2: rate us?), 0 none.</summary>
	static Object MissionEndScreen (string name, int rateUs = 0) {
		MissionEndMenuManager end = Add<MissionEndMenuManager> (name);
		GameObject root = end.MissionEndScreen = end.gameObject;
		end.BG = Go ("BG", root, rateUs > 0);
		end.fire = Go ("FireEffect", root, false);
		end.bloodParticles = Go ("BloodParticles", root, false);
		GameObject panel = end.MissionEnd = Go ("MissionEnd", root, false);
		end.MissionComplete = Label (panel, "MissionComplete", "MISSION COMPLETE").gameObject;
		end.MissionFail = Label (panel, "MissionFail", "MISSION FAILED").gameObject;
		end.MissionCompleteLoading = Go ("MissionCompleteLoading", panel);
		end.MissionFailLoading = Go ("MissionFailLoading", panel);
		end.zombieKilled = Counter (panel, "Kills");
		end.missionCompleteBonus = Counter (panel, "Bonus");
		end.totalGold = Counter (panel, "TotalGold");
		end.totalCash = Counter (panel, "TotalCash");
		Button (panel, "Continue", end, "Continue");
		Button (panel, "Retry", end, "Retry");
		GameObject revive = end.ReviveMenu = Go ("ReviveMenu", root, false);
		end.goldvalue = Label (revive, "ReviveCost");
		end.GoldSprite = Button (revive, "ReviveGold", end, "UseGoldToRevive").GetComponent<UISprite> ();
		end.watchVideo = Button (revive, "ReviveVideo", end, "WatchVideoToRevive").GetComponent<UISprite> ();
		Button (revive, "Die", end, "Die");
		end.RateUsMenu_1 = Go ("RateUsMenu_1", root, rateUs == 1);
		Label (end.RateUsMenu_1, "EnjoyingQuestion", "Enjoying the game?");
		Button (end.RateUsMenu_1, "Enjoying", end, "Enjoying");
		Button (end.RateUsMenu_1, "NotEnjoying", end, "rateNo");
		end.RateUsMenu_2 = Go ("RateUsMenu_2", root, rateUs == 2);
		Label (end.RateUsMenu_2, "RateUsQuestion", "Rate us?");
		Button (end.RateUsMenu_2, "RateUs", end, "RateUs");
		Button (end.RateUsMenu_2, "RateNo", end, "rateNo");
		return root;
	}

	/// <summary>A label that CounterAnimation counts up.</summary>
	static GameObject Counter (GameObject parent, string name) {
		GameObject counter = Label (parent, name, "0").gameObject;
		counter.AddComponent<CounterAnimation> ();
		return counter;
	}

	static Object ReviveScreen () {
		ReviveMenuManager revive = Add<ReviveMenuManager> ("ReviveScreen");
		GameObject root = revive.gameObject;
		Label (root, "ReviveTitle", "REVIVE?");
		revive.GoldSprite = Button (root, "ReviveGold", revive, "UseGoldToRevive").GetComponent<UISprite> ();
		Label (revive.GoldSprite.gameObject, "ReviveGoldCost", Constants.goldToRevive + " GOLD");
		revive.watchVideo = Button (root, "ReviveVideo", revive, "WatchVideoToRevive").GetComponent<UISprite> ();
		Label (revive.watchVideo.gameObject, "ReviveVideoText", "WATCH VIDEO");
		Button (root, "Die", revive, "Die");
		return root;
	}

	static Object PauseScreen () {
		GameObject pause = Go ("PauseScreen", null, true, "Paused");
		Label (pause, "PauseTitle", "PAUSED");
		Button (pause, "Resume", HudMenuManager.instance, "Pause");
		return pause;
	}
}
