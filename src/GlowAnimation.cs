/*
 * Makes a wing sprite glow twenty times. Every 2 s it swaps to the glow sprite and enlarges to 193
 * by 135, then after 0.75 s it goes back to the normal sprite at 184 by 125.
 */
using UnityEngine;
using System.Collections;

public class GlowAnimation : MonoBehaviour 
{
    public bool isLeftWing = false;
	// Use this for initialization
	void Start ()
	{
        // isLeftWing picks which pair of sprite names, normal and glow, the coroutine toggles
        // between.
        if(isLeftWing)
        {
            StartCoroutine(GlowWings("left-wing", "left-wing-glow"));
        } else
        {
            StartCoroutine(GlowWings("right-wing", "right-wing-glow"));
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator GlowWings(string normal, string withGlow)
    {
        UISprite wing = gameObject.GetComponent<UISprite>();
        int count = 0;
        while (count < 20)
        {
            yield return new WaitForSeconds(2.0f);
            wing.spriteName = withGlow;
            gameObject.transform.localScale = new Vector3(193, 135, 1);

            yield return new WaitForSeconds(0.75f);
            wing.spriteName = normal;
            gameObject.transform.localScale = new Vector3(184, 125, 1);
            count++;
        }
    }
}
