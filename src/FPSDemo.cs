/*
 * Shows the frame rate on this object's TextMesh, averaged over half-second windows, after turning
 * vsync off and targeting 60 frames per second.
 */
using UnityEngine;

public class FPSDemo : MonoBehaviour
{
	float updateInterval = 0.5f;
	float accum;
	float frames; 
    float timeleft;
    void Start()
    {
        if (!GetComponent<TextMesh>())
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        Debug.Log("FPS called");
        Application.targetFrameRate = 60;
        timeleft = updateInterval;
        QualitySettings.vSyncCount = 0;
        
    }

    void Update()
    {
        timeleft -= Time.deltaTime; 
        // Adds each frame's instant rate. For example, 30 frames of 1/60 s at timeScale 1 sum to
        // 1800, and 1800 / 30 is shown as 60.00.
        accum += Time.timeScale / Time.deltaTime; 
        ++frames;
        if (timeleft <= 0.0)
        {
            GetComponent<TextMesh>().text = "FPS = " + (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
