/*
 * Fades a UISprite's alpha each frame in a mode chosen by the Activate overloads. Once
 * MissionManager.LastBullet is set, fading stops, and the sprite is held opaque if
 * isShowAtLevelEnd is true. Update relies on the sprite that an Activate overload fetches, so one
 * of them has to run first.
 */
using UnityEngine;
using System.Collections;

public class FadeInFadeOut : MonoBehaviour {
	public bool isContineous;
	public UILabel label;
	public bool fadeInout;
	public bool fadeIn;
	public bool fadeOut;
	float factor ;
	public float speed = 0.4f;
	UISprite UI_sprite;
	bool isFirstTime=true;
	float maxValue;
	bool waitCheck;
	float factorValue = 0.05f;

	public bool isShowAtLevelEnd=true;
	// Update is called once per frame
	void Update () {
		if (!MissionManager.LastBullet) {
			if (fadeInout) {
			if (fadeIn) {
				// Alpha changes by factorValue*30 per second; the default 0.05 gives 1.5 per
				// second, so reaching a Max of 0.9 takes 0.6 seconds.
				factor += Time.deltaTime * factorValue * 30f;
				UI_sprite.color = new Color (UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, factor);
				// On reaching Max the alpha is clamped and the same branch turns to the fade out,
				// which ends at 0 and clears fadeInout.
				if (factor >= maxValue) {
					UI_sprite.color = new Color (UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, maxValue);
					fadeIn = false;
				}
			} else {
				if (!waitCheck)
					Wait ();
				factor -= Time.deltaTime * factorValue * 30f;
				UI_sprite.color = new Color (UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, factor);
				if (factor <= 0f) {
					UI_sprite.color = new Color (UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, 0f);
					fadeInout = false;
				}
			}
			}
			if (fadeOut) {
				if (!waitCheck)
					Wait ();
				factor -= Time.deltaTime * factorValue * 30f;
				UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, factor);
				if(factor <= 0f)
				{	
					UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 0f);
					fadeOut = false;
				}	
			}
		} else {
			if(isShowAtLevelEnd)
				UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 1f);
		}
	}

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (0.5f);
	}
	
	/// <summary>
	/// Starts a fade in from 0 to Max that is followed by a fade out back to 0.
	/// </summary>
	public void Activate (float Max)
	{
		UI_sprite = GetComponent<UISprite> ();
		maxValue = Max;
		fadeInout = true;
		factor = 0f;
		fadeIn = true;
		gameObject.SetActive (true);
		UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 0f);
		if(isFirstTime)
		{
			isFirstTime = false;
		}else
			StopCoroutine(Wait());
	}

	/// <summary>
	/// Shows the sprite fully opaque without starting any fade.
	/// </summary>
	public void Activate ()
	{
		gameObject.SetActive (true);
		UI_sprite = GetComponent<UISprite>();
		UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 1f);	
	}

	/// <summary>
	/// Starts at full alpha and fades out at the rate given by factorParam. With fadeInout off,
	/// only the fadeOut branch runs, and the fadeIn flag has no effect there.
	/// </summary>
	public void Activate (float Max, float factorParam)
	{
		UI_sprite = GetComponent<UISprite>();
		maxValue = Max;
		factorValue = factorParam;
		fadeInout = false;
		factor = 1f;
		fadeIn = true;
		fadeOut = true;
		gameObject.SetActive (true);
		UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 1f);
		if(isFirstTime)
		{
			isFirstTime = false;
		}else
			StopCoroutine(Wait());

	}
}
