using UnityEngine;

/// <summary>
/// Plays GameManager's current sound state. There are no audio clips here, so what would play is
/// logged instead. MAINMENU, MENUSSOUND and GAMEPLAYSOUND are music: the last one is kept and
/// resumed by UNMUTEMUSIC. Every other state is a one-shot sound, played only while sound is on.
/// </summary>
public class SoundManager : SingeltonBase<SoundManager> {

	private GameManager.SoundState music = GameManager.SoundState.NONE;

	public void PlaySound () {
		GameManager.SoundState state = SingeltonBase<GameManager>.Instance.GetSoundState ();
		switch (state) {
		case GameManager.SoundState.NONE:
			return;
		case GameManager.SoundState.MUTESOUND:
			Debug.Log ("SoundManager: muted");
			return;
		case GameManager.SoundState.UNMUTESOUND:
			Debug.Log ("SoundManager: unmuted");
			return;
		case GameManager.SoundState.MUTEMUSIC:
			Debug.Log ("SoundManager: music muted");
			return;
		case GameManager.SoundState.UNMUTEMUSIC:
			break;
		case GameManager.SoundState.MAINMENU:
		case GameManager.SoundState.MENUSSOUND:
		case GameManager.SoundState.GAMEPLAYSOUND:
			music = state;
			break;
		default:
			if (UserPrefs.isSoundEnabled) {
				Debug.Log ("SoundManager: play " + state);
			}
			return;
		}
		if (UserPrefs.isMusicEnabled && music != GameManager.SoundState.NONE) {
			Debug.Log ("SoundManager: play " + music);
		}
	}
}
