/*
 * Moves the object through four linear iTween steps in local space. It moves to finalPostion,
 * turns to finalPostion's rotation, turns to stopPostion's rotation, then moves to stopPostion.
 * Each step's onComplete names the next method as a string, so renaming a method breaks the chain.
 */
using UnityEngine;

public class TransportGameObject : MonoBehaviour {
    public GameObject finalPostion;
    public GameObject stopPostion;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("position",finalPostion.transform.localPosition,"isLocal",true,
		                   "time",GetTimeOnDistance(0.02f),"onComplete","RotateWithItween","onCompleteTarget",gameObject,
		                   "easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
	
	void RotateWithItween()
	{
        iTween.RotateTo(gameObject, iTween.Hash("rotation",finalPostion.transform.localRotation,"isLocal",true,
		                   "time",GetTimeOnDistance(0.015f),"easeType",iTween.EaseType.linear,
		                   "onComplete","MoveToStopRotaion","onCompleteTarget",gameObject));
	}
	
	void MoveToStopRotaion()
	{
		    iTween.RotateTo(gameObject, iTween.Hash("rotation",stopPostion.transform.localRotation,"isLocal",true,
		                                     "time",GetTimeOnDistance(0.01f),"easeType",iTween.EaseType.linear,
		                   "onComplete","MoveToStopPosition","onCompleteTarget",gameObject));
	}
	
	void MoveToStopPosition()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position",stopPostion.transform.localPosition,"isLocal",true,
                                                            "time",GetTimeOnDistance(0.1f),
		                   "easeType",iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Durations scale with LastBulletAnimation.journeyLength and speed. Example: a length of 100
	/// and speed 2 give 0.02 * 100 * 2 = 4 s for the first move.
	/// </summary>
	float GetTimeOnDistance(float distance)
	{
		return distance*LastBulletAnimation.journeyLength*LastBulletAnimation.speed;
	}
}
