/*
 * Toggles the attached UISprite's visibility every half second while enabled, and stops when
 * disabled.
 */
using UnityEngine;

public class BlinkSprite : MonoBehaviour {
	UISprite sprite;

	float speed=0.5f;

	void OnEnable(){

		sprite = gameObject.GetComponent<UISprite>();
		InvokeRepeating ("blink", speed, speed);
	}
	void OnDisable(){
		CancelInvoke ("blink");
	}
	void blink(){
		
		sprite.enabled = !sprite.enabled;
	}
}
