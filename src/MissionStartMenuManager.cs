/*
 * Shows the mission briefing when a mission starts: the description is typed out and a tap prompt
 * appears one second later. Taps before then are ignored. An accepted tap moves to gameplay,
 * enables player controls and unfreezes the timer.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MissionStartMenuManager : IMenuManager {
	
	public UILabel label;
	bool isButtonEnabled = false;
	public GameObject tapToContnue;
	public TypeWriterScript labelWriter;
	void Start () {
		if(label)
		{
			label.text = MissionManager.currentMission.missionInfo.missionDescription;
			labelWriter.enabled = true;
			labelWriter.displayInstruction(MissionManager.currentMission.missionInfo.missionDescription);
		}
		
		if(tapToContnue)
		{
			tapToContnue.SetActive(false);
			// Invoke runs on scaled time, so this delay stalls while Time.timeScale is 0.
			Invoke("enableButton",1.0f);
		}
		sendReferenceToMenuManager();
	}
	
	void sendReferenceToMenuManager()
	{
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.MissionStartMenuManager,gameObject);
	}
	
	void enableButton()
	{
		isButtonEnabled = true;
		tapToContnue.SetActive(true);
	}
	
	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		switch(btnName)
		{
		case ButtonNames.ButtonName.TAP:
			if(isButtonEnabled)
			{
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
				SingeltonBase<MenuManager>.Instance.enablePlayerControles ();
				TimerControl.isTimeFroozen = false;					
			}
			
			break;
		}	
	}
}
