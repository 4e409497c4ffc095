/*
 * Blinks a button sprite between a glow frame and its normal frame. Each switch resets time to now
 * plus 2, so the glow starts 2+3 = 5 seconds later and, since glowDuration is negative, clears
 * 2-1.5 = 0.5 seconds after it began.
 */
using UnityEngine;

public class FreeCashBtn : MonoBehaviour {

	public UISprite background;
	
	private float time;
	private bool isGlowing;
	private float glowTime = 3;
	private float glowDuration = -1.5f;
	
	// Use this for initialization
	void Start ()
	{
		time = Time.time + 2;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.time >= time + glowTime && isGlowing == false)
		{
			// The glow state and timer advance even when this check skips the sprite swap.
			if (Constants.isMarketReadyBuild == true )
			  {
				background.spriteName = "freecash-glow";
				background.MakePixelPerfect();
			  }
				isGlowing = true;
				time = Time.time + 2;
		}
		
		else if (Time.time >= time + glowDuration && isGlowing == true)
		{
			if (Constants.isMarketReadyBuild == true)
			 {
				background.spriteName = "freecash-up";
				background.MakePixelPerfect();
			 }
			
				isGlowing = false;
				time = Time.time + 2;
		}
	}
}
