using UnityEngine;

public class SliderIndicator : SingeltonBase <SliderIndicator>
{
		public UISprite[]  sliderIndicators;
		string[] sliderSpriteNames={"scroll-point-up","scroll-point-press"};
		
		// Use this for initialization
		void Start ()
		{
			
		}
		
		// Update is called once per frame
		void Update ()
		{
	
		}
		
		/// <summary>
		/// Mission numbers are 1-based: Set(2,3) resets index 1 and presses index 2. If both are
		/// equal, the pressed sprite wins.
		/// </summary>
		public void Set(int previousMissionNo,int currentMissionNo)
		{
			sliderIndicators[previousMissionNo-1].spriteName=sliderSpriteNames[0];
			sliderIndicators[currentMissionNo-1].spriteName=sliderSpriteNames[1];
		}
}
