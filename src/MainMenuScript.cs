/*
 * Slides four menu sprites across the screen. The top and bottom sprites move along x in opposite
 * directions, and the left and right sprites move along y, 4.5 units per frame. When a sprite
 * passes its far limit it is hidden and reset, and a coroutine shows it again after a delay. Each
 * time the top sprite is back at its start, all four fade in again. Update calls Movement every
 * frame.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour {
	public GameObject leftSprite;
	public GameObject rightSprite;
	public GameObject topSprite;
	public GameObject bottomSprite; 
    private float time;
	private float topX;
	private float bottomX;
	private float rightY;
	private float leftY;

	public GameObject bullet;
    public UISprite buttonSprite;
	public float startTopX=-144f;
	public float startBottomX=139f;
	public float startRightY=47f;
	public float startLeftY=-32f;
	private bool start =true;

	// Use this for initialization
	void Start ()
    {
		// Starting 0.03 s ahead makes Time.time - time negative at first, so the first frames also
		// move.
		time = Time.time + 0.03f;
		topX = startTopX;
		bottomX = startBottomX;
		rightY = startRightY;
		leftY = startLeftY;
	}
	
	// Update is called once per frame
	void Update ()
    {
        Movement();
	}
	
	IEnumerator BulletShootEffect()
	{
		yield return new WaitForSeconds(2f);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.SNIPERFIRESOUND);
		bullet.SetActive(true);
	}

    void MissionButtonAnimation()
    {
		topSprite.GetComponent<FadeInFadeOut>().Activate(1, 0.032f);
        rightSprite.GetComponent<FadeInFadeOut>().Activate(1, 0.100f);
		leftSprite.GetComponent<FadeInFadeOut>().Activate(1, 0.100f);
		bottomSprite.GetComponent<FadeInFadeOut>().Activate(1, 0.032f);
    }

	// Waitings
	IEnumerator WaitForTop()
	{
		yield return new WaitForSeconds(5f);
		topSprite.SetActive(true);
	}

	IEnumerator WaitForBottom(){
		yield return new WaitForSeconds(5f);
		bottomSprite.SetActive(true);
	}
	
	IEnumerator WaitForRight()
	{
		yield return new WaitForSeconds(2f);
		rightSprite.SetActive(true);
		rightY=startRightY;
	}

	IEnumerator WaitForLeft()
	{
		yield return new WaitForSeconds(2f);
		leftSprite.SetActive(true);
		leftY=startLeftY;
	}

	void Movement()
	{
		// topX equals startTopX on the first frame and after each top reset, so the fades restart
		// then.
		if(topX==startTopX){
            MissionButtonAnimation();
		}

		// time is set to Time.time after each step, so this holds on every frame shorter than a
		// second. The step is per frame, not per second.
		if(Time.time-time<=1)
		{
			topX=topX+4.5f;
			bottomX=bottomX-4.5f;
			rightY=rightY-4.5f;
			leftY=leftY+4.5f;
			time=Time.time;
		}

		// Example with the defaults: the top sprite runs from -144 to 139, which is 283 units, or
		// 63 frames at 4.5 a frame.
		if(topX>=startBottomX)
		{
			topSprite.SetActive(false);
			topX=startTopX;
			StartCoroutine(WaitForTop());
		}
		
		if(bottomX<=startTopX){
			bottomSprite.SetActive(false);
			bottomX=startBottomX;
			StartCoroutine(WaitForBottom());
		}

		// The right sprite's limit is startLeftY - 54, which is -86 by default. It is re-shown
		// only on a frame where the top sprite has just reset; on other frames it stays hidden.
		if(rightY<=startLeftY-54f && topX==startTopX)
		{
			StartCoroutine(WaitForRight());
		}else if(rightY<=startLeftY-54f && topX!=startTopX){
			rightSprite.SetActive(false);
		}

		if(leftY>=startRightY+55.0f && topX==startTopX)
		{
			StartCoroutine(WaitForLeft());
		}else if(leftY>=startRightY+55.0f && topX!=startTopX){
			leftSprite.SetActive(false);
		}

		
	
		// All four positions are written after the counters and resets, so a reset sprite appears
		// at its start the same frame.
		leftSprite.transform.localPosition=new Vector3(leftSprite.transform.localPosition.x,leftY,leftSprite.transform.localPosition.z);
		rightSprite.transform.localPosition=new Vector3(rightSprite.transform.localPosition.x,rightY,rightSprite.transform.localPosition.z);
		topSprite.transform.localPosition=new Vector3(topX,topSprite.transform.localPosition.y,topSprite.transform.localPosition.z);
		bottomSprite.transform.localPosition=new Vector3(bottomX,bottomSprite.transform.localPosition.y,bottomSprite.transform.localPosition.z);


	}
}
