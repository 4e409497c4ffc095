/*
 * Moves a cloud left along a straight iTween path for a fixed count of frames, then either
 * destroys it when isDummy is set or snaps it back to its start and runs again.
 */
using UnityEngine;

public class CloudAnimation : MonoBehaviour {
	public float startPointX;
	public int totalPoints;
	public float jump;
	public int frameRate;
	public bool isDummy;


	Vector3[] path;
	float currentPathPercent;
	float percentsPerSecond = 0.2f;
	float distance;
	int count;
	Vector3 initialPosition;

	// Use this for initialization
	void Start () {
		initialPosition = gameObject.transform.position;
		distance = jump;
		path = new Vector3[totalPoints];

		for(int i=0;i < totalPoints;i++)
		{
			// Point i sits at startPointX - jump*(i+1) at the cloud's height; startPointX 10 and
			// jump 2 give x values 8, 6 and 4.
			path[i] = new Vector3(startPointX-distance, gameObject.transform.position.y, 0f);
			distance+=jump;

		}
	}
	
	// Update is called once per frame
	void Update () {
		// The run length is counted in frames (totalPoints*frameRate), while path progress grows
		// by 0.2 per second on its own clock.
		if(count < totalPoints * frameRate)
			AnimateClouds();
		else if(isDummy){
			Destroy(gameObject);
		}else{
			gameObject.transform.position = initialPosition;
			count = 0;
			currentPathPercent = 0f;
		}

			
		count ++;
	}

	void AnimateClouds ()
	{
		currentPathPercent +=percentsPerSecond*Time.deltaTime;

		iTween.PutOnPath(gameObject,path,currentPathPercent);
	}
}
