/*
 * Works like NavigationText, except that it deactivates its own GameObject on the first
 * ActivePlayer entry, so it fires once. The method keeps running after SetActive(false), so the
 * arrow still starts blinking in that same call.
 */
using UnityEngine;

public class NavigationText_New : MonoBehaviour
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
            Invoke("hideText", 10);
            Debug.Log("Text displayed");
            gameObject.SetActive(false);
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
