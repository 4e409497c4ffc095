/*
 * Pulses a UILabel's alpha between 0.2 and maxValue (0.9 by default) at one unit per second while
 * fadeInout is on. When fadeInout is off, or once MissionManager.LastBullet is set, the label is
 * held fully opaque.
 */
using UnityEngine;
using System.Collections;

public class FadeInFadeOutLabel : MonoBehaviour {
	public bool isContineous;
	public bool fadeIn;
	float factor ;
	float speed = 1f;
	UILabel label;
	public bool fadeInout = true;
	bool isFirstTime=true;
	float maxValue = 0.9f;
	bool waitCheck;
	void Start () {
		// With the default fields (fadeIn false, factor 0), the first Update drops alpha to the
		// 0.2 floor and turns fadeIn on, so the pulse starts from 0.2.
		Activate();
	}

	void Update () {
		if (!MissionManager.LastBullet)
		{
			if (fadeInout)
			{


				if (fadeIn)
				{
					factor += Time.deltaTime * speed;
					label.color = new Color (label.color.r, label.color.g, label.color.b, factor);
					if (factor >= maxValue)
					{
						label.color = new Color (label.color.r, label.color.g, label.color.b, maxValue);
						fadeIn = false;
					}
				} else
				{
					factor -= Time.deltaTime * speed;
					label.color = new Color (label.color.r, label.color.g, label.color.b, factor);
					// The fade out stops at 0.2 and turns back to a fade in, so the pulse runs
					// until fadeInout is cleared.
					if (factor <= 0.2f)
					{
						label.color = new Color (label.color.r, label.color.g, label.color.b, 0.2f);
						fadeIn = true;
					}
				}
			} else
				label.color = new Color (label.color.r, label.color.g, label.color.b, 1f);
		} else
			label.color = new Color (label.color.r, label.color.g, label.color.b, 1f);
	}

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (0.5f);
	}
	 /// <summary>
	 /// Restarts the pulse from alpha 0, rising toward a new peak of Max.
	 /// </summary>
	 public void Activate (float Max)
	{
		label = GetComponent<UILabel> ();
		maxValue = Max;
		fadeInout = true;
		factor = 0f;
		fadeIn = true;
		gameObject.SetActive (true);
		label.color = new Color (label.color.r, label.color.g, label.color.b, 0f);
		if(isFirstTime)
			isFirstTime = false;
		else
			StopCoroutine (Wait ());
	}

	public void Activate ()
	{
		gameObject.SetActive (true);
		label = GetComponent<UILabel> ();
		label.color = new Color (label.color.r, label.color.g, label.color.b, 1f);	
	}
}
