/*
 * Drifts the object along a straight horizontal row of points, then snaps it back and repeats. It
 * starts only after waitForStart seconds. A dummy copy destroys itself at the end of its first
 * pass.
 */
using UnityEngine;

public class FogAnimation : MonoBehaviour
{
	
	public int totalPoints;
	public float jump;
	public int frameRate;
	public float waitForStart;
    public bool isDummy;
	
	private Vector3[] path;
    private float percentsPerSecond = 0.2f;
	private float currentPathPercent;
	private float distance;
	private int count=0;
    private Vector3 initialPosition;
	private float time;
	
	// Use this for initialization
	void Start ()
	{
		time=Time.time;
        initialPosition = gameObject.transform.position;

		distance=jump;
		path=new Vector3[totalPoints];
		for(int inndex=0;inndex<totalPoints;inndex++){
			// Example: with jump 2 and totalPoints 3 from x 10, the points lie at x 12, 14 and 16,
			// each at the object's y with z forced to 0.
			path[inndex]=new Vector3(transform.position.x+distance,gameObject.transform.position.y,0.0f);
			distance+=jump;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Time.time>time+waitForStart){
			// A pass lasts totalPoints * frameRate Update calls, counted in frames, while the path
			// progress advances with real time at 0.2 of the path per second.
			if(count<totalPoints*frameRate){
				AnimateFog();
			}else{
                gameObject.transform.position = initialPosition;
                count = 0;
                currentPathPercent = 0;
                if (isDummy)
                {
                    Destroy(gameObject);
                }
			}
			count++;
		}
	}
	
	void AnimateFog()
	{
		// Once the percentage passes 1, where the object sits is left to iTween's PutOnPath.
		currentPathPercent+=percentsPerSecond*Time.deltaTime;
		iTween.PutOnPath(gameObject, path, currentPathPercent);
	}
}
