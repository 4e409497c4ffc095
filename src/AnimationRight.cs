using UnityEngine;

/// <summary>
/// Has no behaviour here; only the withLeanTween flag is exposed.
/// </summary>
public class AnimationRight : MonoBehaviour {
    public bool withLeanTween = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
