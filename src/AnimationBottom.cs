/*
 * On start, slides the object from a y of -5 back to its own position over 1.1 s, with cubic
 * easing that ignores time scale.
 */
using UnityEngine;

public class AnimationBottom : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        iTween.MoveFrom(gameObject, iTween.Hash("y", -5f, "easetype", iTween.EaseType.easeOutCubic, "time", 1.1, "ignoretimescale", true));
    }

    void Awake()
    {

    }
    void Update()
    {

    }
}
