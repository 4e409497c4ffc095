using UnityEngine;
using MissionControler;

/// <summary>
/// Carries the ActionPose set in the inspector and hands it out through getPose.
/// </summary>
public class Flags : MonoBehaviour {

    public ActionPose pose;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public ActionPose getPose(){
        return pose;
    }
}
