// View of Menus/Loading, the loading screen that MenuManager.LoadScene shows for LOADING: its
// LoadingLevelScript loads the gameplay scene and switches to GAMEPLAY; soldier and spinner sprites,
// and a black cover that ManageBlackOut lifts.
using UnityEngine;

public static partial class Views {

	static Object LoadingScreen () {
		LoadingLevelScript loading = Add<LoadingLevelScript> ("Loading");
		GameObject root = loading.gameObject;
		Label (root, "LoadingText", "Loading...");
		loading.removeAdsLabel = Label (root, "RemoveAds", "Buy any pack to remove ads").gameObject;
		Add<UISprite> ("soldierSprite", root).gameObject.AddComponent<LoadingRotation> ();
		Add<UISprite> ("select", root).gameObject.AddComponent<LoadingRotation> ();
		Add<UISprite> ("Soldier", root).gameObject.AddComponent<Loading> ();
		Add<ManageBlackOut> ("BlackOut", root);
		DressLoading (root);
		return root;
	}
}
