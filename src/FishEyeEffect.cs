/*
 * Makes the main camera's Fisheye strengths swing between zero and their starting values, stepping
 * 0.02 about every 0.02 seconds.
 */
using UnityEngine;

public class FishEyeEffect : MonoBehaviour {

    Fisheye fisheye;
    float addingFactorX = -0.02f;
    float addingFactorY = -0.02f;
    float maxX;
    float maxY;
	float time;
    
    void Start()
    {
        fisheye = GameObject.FindWithTag("MainCamera").GetComponent<Fisheye>();
        // The starting strengths become the limits. With a start of -0.1, X walks 0, -0.02 and so
        // on down to about -0.1, then climbs back to 0.
        maxX = fisheye.strengthX;
        maxY = fisheye.strengthY;
        fisheye.strengthX = 0;
        fisheye.strengthY = 0;
		time = Time.time;
    }

	void FixedUpdate () {
		if(Time.time > time+0.02f)
		{
	fisheye.strengthX += addingFactorX;
		fisheye.strengthY += addingFactorY;
		
		if(fisheye.strengthX <= maxX)
			{
				addingFactorX = 0.02f;
			}
			else
			if(fisheye.strengthX >= 0)
			{
				addingFactorX = -0.02f;
			}


			if(fisheye.strengthY <= maxY)
			{
				addingFactorY = 0.02f;
			}
			else
			if(fisheye.strengthY >= 0)
			{
				addingFactorY = -0.02f;
			}
		time = Time.time;
	
		}
	}
}
