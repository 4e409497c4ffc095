/*
 * Sets the text of its linked UI label on request.
 */
using UnityEngine;

public class SpinnerMenuHandler : MonoBehaviour {



	public UILabel textLbl;

	void Start () {
	
	}

	public void SetText(string text)
	{
		textLbl.text = text;
	}

}
