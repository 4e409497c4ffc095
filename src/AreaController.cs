/*
 * Links one area's mini-mission trigger colliders to a shared progress number. A caller sets
 * currentMissionID and then calls activeNextArea to switch on the matching collider. Start also
 * picks up the navigation controller from the scene.
 */
using UnityEngine;

public class AreaController : MonoBehaviour {

	public int currentMissionID;
	public GameObject currentMission;
	public BoxCollider[] MiniMissions;
	public NavigationController navigationController;
	// Use this for initialization
	void Start () {
		// If no object has the NavigationManager tag, navigationController keeps its Inspector
		// value.
		if(GameObject.FindGameObjectWithTag("NavigationManager")){
			navigationController = GameObject.FindGameObjectWithTag("NavigationManager").GetComponent<NavigationController>();
		}
	}

	public void activeNextArea(){
		// The ID counts from one, so entry ID-1 is enabled. For example, ID 3 enables
		// MiniMissions[2].
		if(currentMissionID <= MiniMissions.Length){
			MiniMissions[currentMissionID-1].enabled = true;
			MiniMission mini = MiniMissions[currentMissionID-1].gameObject.GetComponentInParent<MiniMission>();
            if (UserPrefs.currentMissionNo != 2)
            {
                if (mini)
                {
                }
            }
		}
	}
}
