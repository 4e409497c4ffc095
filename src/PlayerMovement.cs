/*
 * Enables a spline mover eight seconds after Start. Once StartMoving is called, it also moves the
 * player controller toward a target at speed units per second.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	
	[HideInInspector]
	public vp_FPController fpController;
	public Transform target;
	public float speed;
	public bool startFollowing = false;
    public SWS.splineMove spController;

	void Start()
	{
		fpController = GameObject.FindGameObjectWithTag ("Player").GetComponent<vp_FPController>();
		Invoke ("startMoving", 8.0f);
	}

	void startMoving()
	{
        spController.enabled = true;
	}
	void Update()
	{
	    if (!startFollowing || !target) return;
	    float step = speed*Time.deltaTime;

	    fpController.SetPosition(Vector3.MoveTowards(fpController.transform.position, target.position, step));
	}

	/// <summary>
	/// Differs from startMoving only by case. This one starts the follow in Update and shows the
	/// target.
	/// </summary>
	public void StartMoving() {
		startFollowing = true;
		target.gameObject.SetActive (true);
	}
}
