/*
 * Runs the loading screen between menus and gameplay. It mutes audio, survives the scene change,
 * waits 1.5 seconds, then loads either the gameplay scene or a scene that leads back to level
 * selection, chosen by UserPrefs.isPreviousGamePlay. UserPrefs.isloading stays true from Awake
 * until this object is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class LoadingLevelScript : MonoBehaviour {
	private AsyncOperation async;
	public GameObject removeAdsLabel;

	void Awake(){
		UserPrefs.isloading=true;
	}


	void Start () {
		if(UserPrefs.isIgnoreAds && removeAdsLabel){
			removeAdsLabel.SetActive(false);
		}

		UserPrefs.isloading=true;
		sendReferenceToMenuManager();
		// CapacityList is static, so its entries outlive a scene load unless cleared here.
		if(PlayerCapacityController.CapacityList!=null){
			PlayerCapacityController.CapacityList.Clear();
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTEMUSIC);
		// This keeps the object, and with it the loading coroutines, alive through the scene load;
		// in this file only OnTouchToStartPress destroys it.
		DontDestroyOnLoad(this.gameObject);
		StartCoroutine("LoadingScene");

	}

	private void sendReferenceToMenuManager(){
		SingeltonBase<MenuManager>.Instance.register(gameObject);
	}

	void OnDestroy(){
		UserPrefs.isloading=false;
	}

	IEnumerator LoadingScene(){
		yield return new WaitForSeconds(1.5f);
		if(!UserPrefs.isPreviousGamePlay)
		{
			async=SceneManager.LoadSceneAsync(Constants.ENV_1);
		}else{
			async=SceneManager.LoadSceneAsync("Plugins");
		}

		yield return async;
		StartCoroutine("OnSceneLoaded");
	}

	IEnumerator OnSceneLoaded(){

		if(!UserPrefs.isPreviousGamePlay)
		{
			if(UserPrefs.isSoundEnabled){
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
			}
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GAMEPLAYSOUND,GameManager.GameState.GAMEPLAY);
			yield return new WaitForSeconds(1f);
		}else{
			if(UserPrefs.isSoundEnabled){
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
			}
			yield return null;
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LEVELSELECTIONMENU);
		}

	}
	
	public void OnTouchToStartPress(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		Destroy (this.gameObject);
		
	}
	

}
