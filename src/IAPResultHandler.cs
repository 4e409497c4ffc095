/*
 * Popup that shows a given message in its label and destroys its whole object when the cross is
 * clicked.
 */
using UnityEngine;

public class IAPResultHandler : MonoBehaviour
{

    public UILabel msg;

	// Use this for initialization
	void Start () {
        
	}
	
	public void SetText(string text)
    {
        msg.text = text;
    }

    public void OnClickCross()
    {
        Destroy(gameObject);
    }
}
