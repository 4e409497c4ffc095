/*
 * Fades the alpha of a group of objects together while MissionManager.LastBullet is false. Each
 * object is faded through its UILabel, or through its UISprite if it has no label, and an object
 * with neither is skipped. With fadeInout and fadeIn set, alpha rises to maxValue and is clamped
 * there; the component then fades back to 0 and clears both flags. No code here starts a fade, so
 * both flags have to be set from outside or in the inspector.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FadeInFadeOutGameObject : MonoBehaviour {
	public bool isContineous;
	public bool fadeInout;
	public bool fadeIn;
	/// <summary>
	/// factor carries over between fades, so a later fade in starts from where the last fade out
	/// ended.
	/// </summary>
	float factor ;
	public float wait = 0.4f;
	public GameObject[] objects;
	public float maxValue;
	bool waitCheck;
	public float factorValue = 0.05f;
	// Update is called once per frame
	void Update () {
		if (!MissionManager.LastBullet)
		{
			if (fadeInout)
			{
				if (fadeIn)
				{
					// Alpha changes by factorValue*30 per second; the default 0.05 gives 1.5 per
					// second.
					factor += Time.deltaTime * factorValue * 30f;
					for (int i = 0; i < objects.Length; i++)
					{
						// A UILabel takes precedence, so an object with both a label and a sprite
						// has only its label faded.
						if (objects [i].GetComponent<UILabel> ())
						{
							UILabel label = objects [i].GetComponent<UILabel> ();
							label.color = new Color (label.color.r, label.color.g, label.color.b, factor);
						} else if (objects [i].GetComponent<UISprite> ())
						{
							UISprite sprite = objects [i].GetComponent<UISprite> ();
							sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, factor);
						}
					}
					if (factor >= maxValue)
					{
						for (int i = 0; i < objects.Length; i++)
						{
							if (objects [i].GetComponent<UILabel> ())
							{
								UILabel label = objects [i].GetComponent<UILabel> ();
								label.color = new Color (label.color.r, label.color.g, label.color.b, maxValue);
							} else if (objects [i].GetComponent<UISprite> ())
							{
								UISprite sprite = objects [i].GetComponent<UISprite> ();
								sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, maxValue);
							}
						}
						fadeIn = false;
					}
				} else
				{
					if (!waitCheck)
						Wait ();
					factor -= Time.deltaTime * factorValue * 30f;
					for (int i = 0; i < objects.Length; i++)
					{
						if (objects [i].GetComponent<UILabel> ())
						{
							UILabel label = objects [i].GetComponent<UILabel> ();
							label.color = new Color (label.color.r, label.color.g, label.color.b, factor);
						} else if (objects [i].GetComponent<UISprite> ())
						{
							UISprite sprite = objects [i].GetComponent<UISprite> ();
							sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, factor);
						}
					}
					if (factor <= 0f)
					{
						for (int i = 0; i < objects.Length; i++)
						{
							if (objects [i].GetComponent<UILabel> ())
							{
								UILabel label = objects [i].GetComponent<UILabel> ();
								label.color = new Color (label.color.r, label.color.g, label.color.b, 0f);
							} else if (objects [i].GetComponent<UISprite> ())
							{
								UISprite sprite = objects [i].GetComponent<UISprite> ();
								sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, 0f);
							}
						}

						fadeIn = false;
						fadeInout = false;
					}
				}
			}
		}
	}

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (wait);

	}
}
