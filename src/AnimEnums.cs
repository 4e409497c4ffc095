using UnityEngine;

public class AnimEnums : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// AnimationType selects the effect to play; BloodSprites names four screen edges.
	/// </summary>
	public enum AnimationType
	{
		BLOOD,
		HEALTHKIT
	}
	public enum BloodSprites
	{
		TOP,
		BOTTOM,
		LEFT,
		RIGHT
	}
}
