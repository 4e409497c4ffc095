/*
 * Switches between a pair of on and off button objects and flips the matching stored flag for
 * sound, music or auto-fire, chosen by the name of this object's parent. Start pushes the saved
 * audio flags to GameManager, then shows whichever button matches the stored value. A click hides
 * the clicked object, shows its partner, negates the flag, saves UserPrefs and player data and
 * reapplies the audio flags before requesting the click sound.
 */
using UnityEngine;

public class ToggleButtons : MonoBehaviour
{

    public GameObject offBtn;
    public GameObject onBtn;

    // Use this for initialization
    void Start()
    {
        SetSound();
        // Sounds
        if (transform.parent.name == "SoundsToggle")
        {
            // On
            if (UserPrefs.isSoundEnabled)
            {
                onBtn.SetActive(true);
                offBtn.SetActive(false);
            }
            // Off
            else
            {
                onBtn.SetActive(false);
                offBtn.SetActive(true);
            }
        }

            // Fire
        else if (transform.parent.name == "FireToggle")
        {
            // On
            if (SingeltonBase<PlayerDataController>.Instance.playerData.autoFire)
            {
                onBtn.SetActive(true);
                offBtn.SetActive(false);
            }
            // Off
            else
            {
                onBtn.SetActive(false);
                offBtn.SetActive(true);
            }
        }

        // Music
        else if (transform.parent.name == "MusicToggle")
        {
            // On
            if (UserPrefs.isMusicEnabled)
            {
                onBtn.SetActive(true);
                offBtn.SetActive(false);
            }
            // Off
            else
            {
                onBtn.SetActive(false);
                offBtn.SetActive(true);
            }
        }
    }

    private void OnClick()
    {
        // The clicked button is found by comparing names, so onBtn and offBtn need different
        // names; if they match, only the first branch runs.
        if (gameObject.name == onBtn.name)
        {
            gameObject.SetActive(false);
            offBtn.SetActive(true);
        }

        else if (gameObject.name == offBtn.name)
        {
            gameObject.SetActive(false);
            onBtn.SetActive(true);
        }

        // The flag is negated rather than set from which button was clicked, so it stays in step
        // with the visible button only because Start showed them in step. If the parent name
        // matches none of the three, the buttons still swap and everything is saved, but no flag
        // changes.
        if (transform.parent.name == "SoundsToggle")
        {
            UserPrefs.isSoundEnabled = !UserPrefs.isSoundEnabled;
        }

        else if (transform.parent.name == "FireToggle")
        {
            SingeltonBase<PlayerDataController>.Instance.playerData.autoFire = !SingeltonBase<PlayerDataController>.Instance.playerData.autoFire;
        }

        else if (transform.parent.name == "MusicToggle")
        {
            UserPrefs.isMusicEnabled = !UserPrefs.isMusicEnabled;
        }

        UserPrefs.Save();
        SingeltonBase<PlayerDataController>.Instance.Save();

        SetSound();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        
    }
    
   
    /// <summary>
    /// Sends only GameManager states; unlike Toggle, this class never touches AudioListener.
    /// </summary>
    private void SetSound()
    {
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
