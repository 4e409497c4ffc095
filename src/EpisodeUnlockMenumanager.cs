/*
 * Registers its GameObject with the MenuManager singleton in Start. On OK, it starts the
 * episode-unlock animation and asks GameManager to change to its previous game state, passing the
 * button-click sound value.
 */
using UnityEngine;

public class EpisodeUnlockMenumanager : IMenuManager {

	// Use this for initialization
	void Start () {
		sendReferenceToMenuManager ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.EpisodeUnlockMenuManager, this.gameObject);
	}

	public override void onClickFunction (ButtonNames.ButtonName btnName, GameObject btn)
	{
		switch (btnName) {
		case ButtonNames.ButtonName.OK:
			SingeltonBase<MenuManager>.Instance.ShowEpisodeUnlockAnim ();
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,SingeltonBase<GameManager>.Instance.GetPreviousGameState() );
			break;
		// Other button names are ignored.
		default:
			break;
		}

	}
}
