/*
 * Flashes a background glow over and over. The background is activated and faded in, hidden about
 * 1 s later, and shown again about 1.55 s after that.
 */
using UnityEngine;

public class GlowingButton : MonoBehaviour
{
    public GameObject background;
    public string btnName;
    public string glowbtnName;
    float time_;
    bool isGlowing = false;
    float glowTime = 1.5f;

    float glowDuration = -1f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time >= time_ + glowTime && !isGlowing)
        {
            // Activate runs only when the background is not already shown.
            if (!background.activeSelf)
            {
                background.SetActive(true);
                background.GetComponent<FadeInFadeOut>().Activate();
            }
            isGlowing = true;
            // Because glowDuration is -1, the glow ends when Time.time reaches time_ - 1, which is
            // 1 s after it started. The next glow begins 0.05 + 1.5 = 1.55 s after that.
            time_ = Time.time + 2f;
        } else if (Time.time >= time_ + glowDuration && isGlowing)
        {
            background.SetActive(false);
            isGlowing = false;
            time_ = Time.time + 0.05f;
        }
    }
}
