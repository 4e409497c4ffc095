/*
 * Drives one button of a settings pair and keeps the stored setting, the sprites and the game's
 * audio in step. Start first pushes the saved music and sound flags to GameManager, then picks
 * sprites from the stored sound, music, auto-fire or shield data according to name. A click
 * applies the value given by state, logs an analytics event for sound, music or fire, saves
 * UserPrefs and player data, reapplies audio and then requests the click sound. Code never changes
 * state for SOUND, MUSIC or FIRE; only SHIELD flips it on each click.
 */
using UnityEngine;

public class Toggle : MonoBehaviour
{
	
	public UISprite offBtn;
	public UISprite onBtn;
	public enum Name
	{
		SOUND,
		MUSIC,
		FIRE,
		SHIELD
	}
	/// <summary>
	/// For SOUND, MUSIC and FIRE this keeps whatever value it was given before Start: ON makes a
	/// click turn the setting on, OFF turns it off.
	/// </summary>
	public MenuEnums.ToggleState state;
	/// <summary>
	/// This field hides the name property inherited from Component, so name inside this class means
	/// the enum, not the GameObject's name.
	/// </summary>
	public Name name;

	// Use this for initialization
	void Start ()
	{
		SetSound();
		if (name == Name.SOUND)
		{
			// On
			if (UserPrefs.isSoundEnabled)
			{
				onBtn.spriteName = "ON-selected";
				offBtn.spriteName = "off-up";
			}
			// Off
			else
			{
				onBtn.spriteName = "ON-up";
				offBtn.spriteName = "off-selected";
			}
		}
		if (name == Name.MUSIC)
		{
			// On
			if (UserPrefs.isMusicEnabled)
			{
				onBtn.spriteName = "ON-selected";
				offBtn.spriteName = "off-up";
			}
			// Off
			else
			{
				onBtn.spriteName = "ON-up";
				offBtn.spriteName = "off-selected";
			}
		}
		
		// The shield counts as usable only when both level and value are above zero. Either way
		// the bar is set OFF and state starts OFF, but with no usable shield this button's
		// GameObject is also deactivated, so it cannot be clicked.
		if (name == Name.SHIELD)
		{
			// On
			if (SingeltonBase <PlayerDataController>.Instance.playerData.PlayerSheildLevel > 0
				&& SingeltonBase <PlayerDataController>.Instance.playerData.PlayerSheildValue > 0)
			{
				onBtn.spriteName = "shield-enable";
				SingeltonBase <MenuManager>.Instance.setShieldBar(MenuEnums.ToggleState.OFF);
				state = MenuEnums.ToggleState.OFF;
			}
			// Off
			else
			{

				gameObject.SetActive(false);
				SingeltonBase <MenuManager>.Instance.setShieldBar(MenuEnums.ToggleState.OFF);
				state = MenuEnums.ToggleState.OFF;

			}
		}
		if (name == Name.FIRE)
		{
			// On
			if (SingeltonBase <PlayerDataController>.Instance.playerData.autoFire)
			{
					onBtn.spriteName = "auto-selected";
					offBtn.spriteName = "manual-up";
			}
			// Off
			else
			{
					onBtn.spriteName = "auto-up";
					offBtn.spriteName = "manual-selected";
			}
		}
	}
	
	public void OnClick()
	{
		if (state == MenuEnums.ToggleState.ON)
		{
				// These generic sprites are set first for every name; FIRE and SHIELD then
				// overwrite onBtn, and for SHIELD offBtn keeps off-up.
				onBtn.spriteName = "ON-selected";
				offBtn.spriteName = "off-up";
			if (name == Name.SOUND)
			{
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:Sound:On");
					UserPrefs.isSoundEnabled = true;
					// AudioListener pause and volume are global, so this resumes all scene audio
					// at full volume; the OFF branch reverses both.
					AudioListener.pause = false;
					AudioListener.volume = 1;
			}
			else if (name == Name.MUSIC)
			{
					UserPrefs.isMusicEnabled = true;
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:Music:On");
			}
			else if (name == Name.FIRE)
			{
					onBtn.spriteName = "auto-selected";
					offBtn.spriteName = "manual-up";
					SingeltonBase <PlayerDataController>.Instance.playerData.autoFire = true;
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:AutoFire:On");
					SingeltonBase <MenuManager>.Instance.setFireButton(false);
			}
			else
			{
					onBtn.spriteName = "shield-enable";
					SingeltonBase <MenuManager>.Instance.setShieldBar(MenuEnums.ToggleState.OFF);
					state = MenuEnums.ToggleState.OFF;
			}
		}
		else if (state == MenuEnums.ToggleState.OFF)
		{
			onBtn.spriteName = "ON-up";
			offBtn.spriteName = "off-selected";
			if (name == Name.SOUND)
			{
					AudioListener.pause = true;
					AudioListener.volume = 0;
					UserPrefs.isSoundEnabled = false;
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:Sound:Off");
			}
			else if (name == Name.FIRE)
			{
					onBtn.spriteName = "auto-up";
					offBtn.spriteName = "manual-selected";
					SingeltonBase <PlayerDataController>.Instance.playerData.autoFire = false;
					SingeltonBase <MenuManager>.Instance.setFireButton(true);
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:AutoFire:Off");
			}
			else if (name == Name.MUSIC)
			{
					UserPrefs.isMusicEnabled = false;
					SingeltonBase <GAManager>.Instance.LogDesignEvent ("Settings:Music:Off");
			}
			else
			{
					onBtn.spriteName = "shield-disable";
					SingeltonBase <MenuManager>.Instance.setShieldBar(MenuEnums.ToggleState.ON);
					state = MenuEnums.ToggleState.ON;
			}
		}
		
		// Both stores are saved on every click, including SHIELD clicks, which change no stored
		// value here.
		UserPrefs.Save();
		SingeltonBase<PlayerDataController>.Instance.Save();

		SetSound();
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		
	}
	
	private void SetSound()
	{
	   	// Each flag is a bool, so exactly one branch of each pair runs, and both the music and
	   	// sound states are sent on every call.
	   	if (UserPrefs.isMusicEnabled)
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTEMUSIC);
		}
		else if (UserPrefs.isMusicEnabled == false)
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTEMUSIC);		
		}
		if (UserPrefs.isSoundEnabled)
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
		}
		else if (UserPrefs.isSoundEnabled == false)
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
		}
	}
}
