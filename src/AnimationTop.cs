using UnityEngine;

public class AnimationTop : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        // Slides down from y = 5, running even while Time.timeScale is 0.
        iTween.MoveFrom(gameObject, iTween.Hash("y", 5f, "easetype", iTween.EaseType.easeOutCubic, "time", 1.1, "ignoretimescale", true));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
