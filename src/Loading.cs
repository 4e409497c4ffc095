using UnityEngine;

public class Loading : MonoBehaviour {
	
	private string[] soldiers = { "soldier1","soldier2" };

	// Use this for initialization
	void Start () {

		// loadingRandomNo must be 0 or 1, the only indices of soldiers.
		gameObject.GetComponent<UISprite>().spriteName=soldiers[UserPrefs.loadingRandomNo];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
