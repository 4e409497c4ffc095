/*
 * Drives a slider in one of two ways. It either fills from 0 to 1 at fillSpeed per second,
 * starting half a second after each enable, or it mirrors the saved TriggerStatusValue.
 */
using UnityEngine;

public class TriggerStatus : MonoBehaviour {



	public UISlider parkingSlider;
	public bool isAutoFill;
	public float fillSpeed;
	private float value;
	private bool enableAutoFillValue;

	void OnEnable () {

		enableAutoFillValue =false;
		value = 0;
		if (isAutoFill)
		{
			parkingSlider.sliderValue = value;
			Invoke("EnableAutofill",0.5f);
			
		}
		else
		{
			parkingSlider.sliderValue = UserPrefs.TriggerStatusValue;
		}
	}
	
	private void EnableAutofill()
	{
		enableAutoFillValue = true;
	}
	
	void Update () {

		if (isAutoFill)
		{
			if (enableAutoFillValue)
			{
				value+= fillSpeed * Time.deltaTime;
				
				if (value > 1)
				{
					// Clamping keeps the slider at 1 once the fill overshoots.
					value = 1;
				}
				parkingSlider.sliderValue  = value;
			
			}
		}
		else
		{
			// Only positive saved values are copied, so a zero leaves the slider at whatever it
			// last showed.
			if (UserPrefs.TriggerStatusValue >0)
			{
				parkingSlider.sliderValue = UserPrefs.TriggerStatusValue;
			}
		}
	}
}
