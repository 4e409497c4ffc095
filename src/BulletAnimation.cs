/*
 * Repeatedly sends the bullet sprites across the screen. Each round waits 1 s, then takes a random
 * number of bullets starting from the first one. It returns each of them to its saved start, gives
 * it a random height and tweens it toward x = 3 over 12 s, launching one every 0.9 s.
 */
using UnityEngine;
using System.Collections;

public class BulletAnimation : MonoBehaviour {
    public UISprite[] bullets;
    private float time;
    private Vector3[] orginalPositons;
    private int waitFactor;
	// Use this for initialization
	void Start () {
        time = Time.time - 2f;
        // Start positions are saved once here so every round can put a bullet back where it began.
        orginalPositons = new Vector3[bullets.Length];
        for (int inndex = 0; inndex < bullets.Length; inndex++)
        {
            orginalPositons[inndex] = bullets[inndex].transform.localPosition;
        }
        StartCoroutine(AnimateBullet());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator AnimateBullet()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            // Integer Random.Range excludes its maximum, so with 20 bullets a round uses 12 to 19
            // of them.
            int randomNo = Random.Range(12, bullets.Length);
            int inndex = 0;
            while (inndex < randomNo)
            {
                // Resetting to the saved position undoes the previous tween's travel before the
                // new height is applied.
                bullets[inndex].transform.localPosition = orginalPositons[inndex];
                bullets[inndex].transform.localPosition = new Vector3(bullets[inndex].transform.localPosition.x, Random.Range(-300, 300), bullets[inndex].transform.localPosition.z);
                iTween.MoveTo(bullets[inndex].gameObject, iTween.Hash("x", 3f, "time", 12f));
                yield return new WaitForSeconds(0.9f);
                inndex++;
            }
        }
    }
}
