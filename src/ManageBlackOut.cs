/*
 * Hides this object after 0.1 s, or after 1 s when a previous game was played, but keeps it shown
 * for mission 25 and later.
 */
using UnityEngine;

public class ManageBlackOut : MonoBehaviour {

	public float blackOutStartTime=0.1f;
	// Use this for initialization
	void Start () {
        if (UserPrefs.isPreviousGamePlay)
        {
            blackOutStartTime = 1;
        }
		Invoke("DismissBlack", blackOutStartTime);
	}
	
    void DismissBlack()
    {
        if (UserPrefs.currentMissionNo < 25)
        {
            gameObject.SetActive(false);
        }
    }
	
}
