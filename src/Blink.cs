using UnityEngine;
using System.Collections;

public class Blink : MonoBehaviour
{
	
	private bool shouldDisplay;
    public bool isContineousBlink = false;
	// Use this for initialization
	void Start ()
	{
	}

    /// <summary>
    /// A continuous blink restarts every time the object is enabled, and trigger contacts cannot
    /// stop it.
    /// </summary>
    void OnEnable()
    {
        if (isContineousBlink)
        {
            shouldDisplay = true;
            startBlink();
        }
    }
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void startBlink()
	{
            StartCoroutine(blinkArrow());
	}
	
	public void stopBlink()
	{
		shouldDisplay = false;
		GetComponent<Renderer>().enabled = false;
	}
	
	public IEnumerator blinkArrow()
	{
		yield return new WaitForSeconds(0.0f);
		shouldDisplay = true;
		StartCoroutine(displayArrow());
	}

	/// <summary>
	/// displayArrow and hideArrow start each other every 0.5 s; clearing shouldDisplay ends the
	/// chain at the toggle already waiting, which then leaves the arrow hidden.
	/// </summary>
	IEnumerator displayArrow()
	{
        yield return new WaitForSeconds(0.5f);
		if(shouldDisplay)
		{
			GetComponent<Renderer>().enabled = true;
			StartCoroutine(hideArrow());
		}
	}
	
	IEnumerator hideArrow()
	{
        yield return new WaitForSeconds(0.5f);
		GetComponent<Renderer>().enabled = false;
		if(shouldDisplay)
		{
			StartCoroutine(displayArrow());
		}
	}
	
    /// <summary>
    /// A non-continuous blink stops and hides on the first trigger contact.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(isContineousBlink)
        {
            return;
        }
        shouldDisplay = false;
        GetComponent<Renderer>().enabled = false;
    }
}
