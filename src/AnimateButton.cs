/*
 * Loops an iTween scale-up to 1.1 every second, ignoring time scale.
 */
using UnityEngine;

public class AnimateButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f, "time",1,"looptype",iTween.LoopType.loop,"ignoretimescale",true));
	}
}
