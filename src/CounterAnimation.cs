/*
 * Counts a UILabel from a starting value to a target over duration seconds. The label is updated
 * every frame by linear interpolation and ends on the exact target.
 */
using UnityEngine;
using System.Collections;

public class CounterAnimation : MonoBehaviour {

    private UILabel label;

    public float duration = 0.7f;
    
    public void StartCounter_1 (int target){
       
    }
    public void StartCounter(long target,int startingValue)
    {
        label = gameObject.GetComponent<UILabel>();
        StartCoroutine(CountTo(target, startingValue));
    }
    IEnumerator CountTo(long target, int startingValue)
    {
        int start = startingValue;
        float timer = 0;

        while (timer < duration)
        {
            float progress = timer / duration;


            // Example: start 0, target 100, duration 0.7 and timer 0.35 give progress 0.5, so the
            // label shows 50.
            startingValue = (int)(Mathf.Lerp(start, target, progress));

            label.text = startingValue.ToString();

            yield return null;
            timer += Time.deltaTime;
        }



        // The loop exits before progress reaches 1, so only this line shows the exact target.
        label.text = target.ToString();
    }
}
