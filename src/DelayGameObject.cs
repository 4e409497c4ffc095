/*
 * Turns off another object's BoxCollider at start and turns it back on after delayDuration
 * seconds, so it can't be clicked or hit until then.
 */
using UnityEngine;
using System.Collections;

public class DelayGameObject : MonoBehaviour {
    public GameObject gameObjectToDelay;
    public float delayDuration = 2;
	// Use this for initialization
	void Start () {
        // The coroutine's first step is a wait, so the disable below still happens before the
        // re-enable.
        StartCoroutine(EnableGameObject());
        gameObjectToDelay.GetComponent<BoxCollider>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    IEnumerator EnableGameObject()
    {
        yield return new WaitForSeconds(delayDuration);
        gameObjectToDelay.GetComponent<BoxCollider>().enabled = true;
    }
}
