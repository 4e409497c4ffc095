/*
 * Pulses a UISprite's alpha between 0 and a chosen maximum for as long as fadeInout is set. Once
 * MissionManager.LastBullet is true, it forces the sprite fully opaque if isShowAtLevelEnd allows.
 * The Activate overloads with a maximum show the object and restart the pulse from transparent,
 * optionally with a new speed. The parameterless overload only shows the sprite opaque and leaves
 * the pulse settings untouched.
 */
using UnityEngine;
using System.Collections;

public class FadeInFadeOut_Sprite : MonoBehaviour {

	public bool isContineous;
	public float wait =0.4f;
	public UILabel label;
	public bool fadeInout;
	public bool fadeIn;
	float factor;
	public UISprite UI_sprite;
	public float maxValue;
	bool isFirstTime=true;
	public float factorValue=0.05f;
	public bool isShowAtLevelEnd = true;
	bool waitCheck;
	
	
	// Update is called once per frame
	void Update () {


		// While LastBullet is set the pulse is frozen; with isShowAtLevelEnd false, the alpha
		// stays wherever it was.
		if (!MissionManager.LastBullet) 
			{
				if(fadeInout)
					{
	
						if(fadeIn)
							{
								
								 // Alpha changes by factorValue*30 per second. The default 0.05
								 // gives 1.5 per second, so a maximum of 0.9 is reached in about
								 // 0.6 s.
								 factor+= Time.deltaTime*(factorValue*30);
								 UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b,factor);


								if(factor>=maxValue)
									{
									UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, maxValue);
									 fadeIn=false;
									}

							}
						else
							{
							if(!waitCheck)
							{
								Wait();
							}
								factor-= Time.deltaTime*(factorValue*30);
								 UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b,factor);


							// Reaching 0 flips back to fading in, so the pulse repeats until
							// fadeInout is cleared.
							if(factor<=0)
									{
									UI_sprite.color = new Color(UI_sprite.color.r,UI_sprite.color.g,UI_sprite.color.b, 0);
									fadeIn=true;
									}
							
							}



					}	



	
		}
        else if (isShowAtLevelEnd)
        {

            UI_sprite.color = new Color(UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, 1f);
        }
        
        
	
	}

    private IEnumerator Wait()
    {
		yield return new WaitForSeconds(wait);
	}


    public void Activate(float Max)
    {
        UI_sprite = GetComponent<UISprite>();
        maxValue = Max;
        fadeInout = true;
        factor = 0;
        fadeIn = true;
        gameObject.SetActive(true);
        UI_sprite.color = new Color(UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, 0);



		        if(isFirstTime)
        {

            isFirstTime = false;
        }
        else
        {
				StopCoroutine(Wait());
        }
        

		
	}


    public void Activate()
    {
        gameObject.SetActive(true);
        UI_sprite = GetComponent<UISprite>();
        UI_sprite.color = new Color(UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, 1);
	
	}



    public void Activate(float Max,float factorParam)
    {
        UI_sprite = GetComponent<UISprite>();
        maxValue = Max;
        factorValue = factorParam;
        fadeInout = true;
        factor = 0;
        fadeIn = true;
        gameObject.SetActive(true);
        UI_sprite.color = new Color(UI_sprite.color.r, UI_sprite.color.g, UI_sprite.color.b, 0);
        
	        if(isFirstTime)
        {

            isFirstTime = false;
        }
        else
        {
				StopCoroutine(Wait());
        }
        

	}

}
