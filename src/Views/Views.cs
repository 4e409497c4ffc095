// The views: the scenes and Resources prefabs that the game's scripts load or look up. The engine's
// scene and prefab files aren't here, so each is built in code in its plainest working form: only the
// objects and components the scripts look up, bind or call, named as the code finds them, with the
// inspector values the code implies. Art is a blank placeholder.
using UnityEngine;

public static partial class Views {

	/// <summary>Registers every scene by its name and every prefab by its Resources path.</summary>
	public static void RegisterAll () {
		Host.RegisterScene (Constants.SCENE_MENU, MenuScene);
		Host.RegisterResource ("Menus/MainMenu", MainMenu);
		Host.RegisterResource ("Menus/Loading", LoadingScreen);
		Host.RegisterScene (Constants.ENV_1, GameplayScene);
		Host.RegisterResource (EnemyEnums.Name.HAMMER_HEAD_SHARK.ToString (), () => Enemy (EnemyEnums.Name.HAMMER_HEAD_SHARK, EnemyEnums.States.WANDER));
		Host.RegisterResource (EnemyEnums.Name.BOSS.ToString (), () => Enemy (EnemyEnums.Name.BOSS, EnemyEnums.States.ATTACK));
		Host.RegisterResource ("Menus/LevelSelectionScreen", LevelSelectionScreen);
		Host.RegisterResource ("Menus/InventoryScreen", InventoryScreen);
		Host.RegisterResource ("Menus/WeaponScreen", WeaponScreen);
		Host.RegisterResource ("Menus/SubMenus/BuyBoostConfirm", BuyBoostConfirm);
		Host.RegisterResource ("Menus/SubMenus/BuyGunConfirm", BuyGunConfirm);
		Host.RegisterResource ("Menus/SubMenus/BuyItemConfirm", BuyItemConfirm);
		Host.RegisterResource ("Menus/SubMenus/OutOfCash", OutOfCash);
		Host.RegisterResource ("Menus/SubMenus/RewardScreen", () => VideoResultScreen ("RewardScreen"));
		Host.RegisterResource ("Menus/SubMenus/VideoNotAvailableScreen", () => VideoResultScreen ("VideoNotAvailableScreen"));
		Host.RegisterResource ("Menus/SubMenus/Settings", SettingsScreen);
		Host.RegisterResource ("BulletWithCamera", BulletWithCamera);
		Host.RegisterResource ("Menus/SubMenus/LevelCompleteScreen", () => MissionEndScreen ("LevelCompleteScreen"));
		Host.RegisterResource ("Menus/SubMenus/LevelFailScreen", () => MissionEndScreen ("LevelFailScreen"));
		Host.RegisterResource ("Menus/SubMenus/LevelEnjoyScreen", () => MissionEndScreen ("LevelEnjoyScreen", 1));
		Host.RegisterResource ("Menus/SubMenus/RateUsScreen", () => MissionEndScreen ("RateUsScreen", 2));
		Host.RegisterResource ("Menus/SubMenus/ReviveScreen", ReviveScreen);
		Host.RegisterResource ("Menus/SubMenus/PauseScreen", PauseScreen);
		Host.RegisterResource ("Menus/SubMenus/GameCompletePopup", () => VideoResultScreen ("GameCompletePopup"));
	}

	static GameObject Go (string name, GameObject parent = null, bool active = true, string tag = null) {
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.SetParent (parent.transform, false);
		if (tag != null) go.tag = tag;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component {
		return Go (name, parent, active).AddComponent<T> ();
	}

	static UILabel Label (GameObject parent, string name, string text = "") {
		UILabel label = Add<UILabel> (name, parent);
		label.text = text;
		return label;
	}

	/// <summary>A tappable NGUI button: sprite, collider, and a UIButton whose onClick calls
	/// target.method (with arg, when the handler takes one).</summary>
	static GameObject Button (GameObject parent, string name, MonoBehaviour target = null, string method = null, object arg = null) {
		GameObject go = Go (name, parent);
		go.AddComponent<UISprite> ().spriteName = name;
		go.AddComponent<BoxCollider> ();
		UIButton button = go.AddComponent<UIButton> ();
		if (target != null) button.onClick.Add (arg == null ? new EventDelegate (target, method) : new EventDelegate (target, method, arg));
		return go;
	}

	/// <summary>A button whose handler is given the button itself, as handlers taking a GameObject expect.</summary>
	static GameObject SelfButton (GameObject parent, string name, MonoBehaviour target, string method) {
		GameObject go = Button (parent, name, target, method);
		go.GetComponent<UIButton> ().onClick[0].parameters[0].obj = go;
		return go;
	}
}
