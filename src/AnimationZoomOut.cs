/*
 * On start, the object shrinks from five times its scale and turns from -45 degrees on z back to
 * its own pose, both linearly over 1.1 s and ignoring time scale.
 */
using UnityEngine;

public class AnimationZoomOut : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        iTween.ScaleFrom(gameObject, iTween.Hash("x", gameObject.transform.localScale.x * 5, "y", gameObject.transform.localScale.y * 5, "time", 1.1f, "easeType", iTween.EaseType.linear, "ignoretimescale", true));
        iTween.RotateFrom(gameObject, iTween.Hash("z", -45, "time", 1.1f, "easeType", iTween.EaseType.linear, "ignoretimescale", true));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
