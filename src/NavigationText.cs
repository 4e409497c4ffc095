/*
 * Shows TextToDisplay on the label tagged InstructionLabel when an ActivePlayer-tagged object
 * enters this trigger, clears it 10 seconds later and starts the arrow's Blink if one is set. Each
 * scheduled clear empties the label even if another trigger has written to it since.
 */
using UnityEngine;

public class NavigationText : MonoBehaviour
{
    public string TextToDisplay;
    private UILabel instructionLabel;
    public GameObject arrow;
    private bool shouldDisplay;

    // Use this for initialization
    void Start()
    {
        instructionLabel = GameObject.FindGameObjectWithTag("InstructionLabel").GetComponent<UILabel>();
    }
	
	// Update is called once per frame
    void Update()
    {
		
    }
	
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("ActivePlayer"))
        {
            instructionLabel.text = TextToDisplay;
            Invoke("hideText",10);
            Debug.Log("Text displayed");
            if (arrow)
            {
                arrow.GetComponent<Blink>().startBlink();
            }
        }
    }

    void hideText()
    {
        instructionLabel.text = string.Empty;
    }
}
