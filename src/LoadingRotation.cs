/*
 * Drives a loading screen. An object named soldierSprite shows a random soldier sprite and records
 * the pick in UserPrefs. An object named select spins faster and faster while its sprite is
 * enabled.
 */
using UnityEngine;

public class LoadingRotation : MonoBehaviour {
	private float rotationFactor=2;

    private string[] soldiers = { "soldier1", "soldier2" };

	// Use this for initialization
	void Start () {
        if(gameObject.name == "soldierSprite")
        {
            UserPrefs.loadingRandomNo = Random.Range(0, soldiers.Length);
            gameObject.GetComponent<UISprite>().spriteName = soldiers[UserPrefs.loadingRandomNo];   
        }
	}
	
	void FixedUpdate () {
        if (gameObject.name == "select" && gameObject.GetComponent<UISprite>().enabled)
        {
            // Each fixed step turns one degree more than the last, so the spin keeps accelerating.
            rotationFactor++;
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, gameObject.transform.localEulerAngles.z - rotationFactor);
        }
	}
}
