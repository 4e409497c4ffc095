/*
 * Flies the last-shot bullet toward UserPrefs.hitRaycastPoint in slow motion. OnEnable measures
 * the distance and Start locks player controls and zooms. Each FixedUpdate turns the bullet to
 * face the point, moves it by a growing fraction and eases Time.timeScale back toward 1. Within 5
 * units it hides its renderers, reports the hit to the ModeController, pulls the camera back after
 * 0.2 s and destroys itself 2.5 s later, restoring normal time.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// for last bullet animation after shot
/// </summary>
public class LastBulletAnimation : MonoBehaviour
{
    float startTime;

    /// <summary>
    /// Static, so every instance shares it: the bullet enabled last sets the distance that all of
    /// them divide by.
    /// </summary>
    public static float journeyLength;

    private ModeController modeController;
    bool disableAnimation;


    public static bool startRainOnLastBullet;
    float timeScale;
    /// <summary>
    /// Static and shared; Start resets it to 0.25 so a value left at 5 by an earlier bullet does
    /// not carry over.
    /// </summary>
    public static float speed = -0.8f;
    public float speed3 = 5f;

    public ParticleSystem rain;

    public Renderer MyRenderer;
    float spawnTime;
    Transform tr;
    public Transform orignator;
    bool isDeactivated;
    public float lifeTime = 1.5f;
    public float dist = 10000f;


    int randNo;


    private int hitProbability = 50;

    public GameObject camera;

    void OnEnable()
    {
        // Each bullet measures its own distance to the hit point.
        journeyLength = Vector3.Distance(transform.position, UserPrefs.hitRaycastPoint);

    }


    void Start()
    {
     
        startTime = Time.time;
        modeController = FindObjectOfType(typeof(ModeController)) as ModeController;
        disableAnimation = false;
        MenuManager.Instance.showHideAimTarget(false);
        speed = .25f;

        Vector3 direction = UserPrefs.hitRaycastPoint - transform.position;

        Quaternion tempRotation = Quaternion.LookRotation(direction);


        Quaternion j_rotationAmount = transform.rotation;
        j_rotationAmount.Set(tempRotation.x + 1, transform.rotation.y, transform.rotation.z, transform.rotation.w);

        MenuManager.Instance.DisablePlayerControls(true);
        MenuManager.Instance.SniperZoom();

    }

    void FixedUpdate()
    {
        Vector3 direction = UserPrefs.hitRaycastPoint - transform.position;
        Quaternion tempRotation = Quaternion.LookRotation(direction);
        float FinalX = transform.rotation.x;

        if (tempRotation.x > transform.rotation.x)
        {
            FinalX += .2f;
        }
        else if (tempRotation.x < transform.rotation.x)
        {
            FinalX -= .2f;
        }
        else
        {
            FinalX = 0;
        }

        if (!disableAnimation)
       transform.rotation = tempRotation;

       

        float distCovered = (Time.time - startTime) * 1f;

        // The fraction uses speed before it grows this step. Example: journeyLength 100, 0.4 s
        // elapsed in scaled time and speed 6.25 give 0.4 / 100 * 6.25 = 0.025.
        float fracJourney = distCovered / journeyLength * speed;



        // Steps through 0.25, 1.75, 3.25, 4.75 and 6.25 over the first four steps, then stops
        // growing; the last band below pins it to 5.
        if (speed < 5f)
            speed += 1.5f;



        // Fractions between 0.015 and 0.04 fall in no band and leave timeScale unchanged.
        if (fracJourney >= 0f && fracJourney <= .015f)
        {
            Time.timeScale = .3f;

        }

        else if (fracJourney > .04f && fracJourney < .075f)
        {
                if (Time.timeScale < .8f)
                Time.timeScale += 0.02f;


        }

        else if (fracJourney >= .075f && fracJourney <= 1f)
        {
            Time.timeScale = 1;
            speed = 5f;
        }

        // Lerps from the current position rather than the start, so each step covers that fraction
        // of the distance still left; Vector3.Lerp clamps fractions above 1, so the bullet lands
        // on the point.
        transform.position = Vector3.Lerp(transform.position, UserPrefs.hitRaycastPoint, fracJourney);

        if (Vector3.Distance(transform.position, UserPrefs.hitRaycastPoint) < 5f)
        {

            // The flag keeps the hit handling to a single run and also stops the rotation above.
            if (!disableAnimation)
            {
                disableAnimation = true;
                modeController.LastAnimationHit();
                MyRenderer.enabled = false;
                Invoke("Moveback", .2f);

                foreach (Renderer r in gameObject.GetComponentsInChildren<Renderer>())
                {
                    r.enabled = false;
                }
                StartCoroutine(DestroyBullet());
            }
        }
    }

    IEnumerator DestroyBullet()
    {
        // Waits in scaled time. Destroy takes effect at the end of the frame, so the timeScale
        // reset below still runs.
        yield return new WaitForSeconds(2.5f);
        Destroy(gameObject);
        Time.timeScale = 1;
    }
    void Moveback()
    {
        iTween.MoveBy(camera, new Vector3(0, 0, -10f), 2f);
    }
}
