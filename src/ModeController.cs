/*
 * Sets up each shooting level and serves its scene-level helpers. Awake clears static per-level
 * flags and power-up availability and caches the player event handler and glow effect. Other
 * scripts call it for pooled enemy bullets and blood effects, player lookups, camera shakes and a
 * timed glow. LastAnimationHit finishes a last-shot sequence: it kills the enemy in the raycast
 * hit stored in UserPrefs, spawns blood, returns to gameplay and asks MissionManager to complete
 * the mission.
 */
using UnityEngine;

public class ModeController : MonoBehaviour {

	public bool[] isNightMode;
	/// <summary>
	/// Time of the last blood effect handed out by the three-argument getBloodEffect, which allows
	/// at most one every 0.05 seconds.
	/// </summary>
	float lastBulletTime;
	public static int HIGH_VALUE_TARGET_COUNT;
	public Material nightMode;
	public static bool isStoryModeActive;
	public GameObject ThirdShooter;
	public GameObject FirstShooter;
	public GameObject enemyBullet;
	public GameObject bloodEffect;
	public GameObject bloodEffectHeadShot;
	public GameObject FirstPersonTarget;
	public GameObject ThirdPersonTarget;
	public GameObject FirstPersonAimSprite;
	public static bool levelCompleteMenu = true;
	bool isThirdActivated;
	public GUIText missionText;
	public GameObject MiniMapCamera;
	GameObject player;
	vp_DamageHandler damageHandler;
	public GameObject playerTarget1;
	public vp_FPPlayerEventHandler PlayerEventHandler;
	public vp_Message<float> CameraGroundStomp;
	private void Awake()
	{
		isLastBulletInProcess = false;
		
		// This runs only when the PlayerDataController singleton exists. Each level load copies
		// the saved no-reload flag into the static isNoReloadBoost, clears the four power-up flags
		// and refreshes the HUD panel.
		if(PlayerDataController.Instance)
		{
			PlayerData playerData= PlayerDataController.Instance.playerData;
			isNoReloadBoost = playerData.isNoReload;
			playerData.isSlomoAvailable = false;
			playerData.isShockWavAvailable = false;
			playerData.is30HealthAvailable = false;
			playerData.is50DamageAvailable = false;
			
			UserPrefs.slowMoUse = false;
			HudMenuManager.instance.refreshPowerUpsPanel();
			
		}
		
		PlayerEventHandler= FindObjectOfType(typeof(vp_FPPlayerEventHandler)) as vp_FPPlayerEventHandler;
		
		MissionManager.LastBullet = false;
		HIGH_VALUE_TARGET_COUNT = 0;
		if (UserPrefs.currentMissionNo > 3) {
			UserPrefs.isTutorialCompleted = true;
		}
		if (!isOutDoor) {
			RenderSettings.skybox = nightMode;
			Constants.IS_360_ROTATION_CASE = false;
		} else {
			Constants.IS_360_ROTATION_CASE = true;
		}
		Constants.IS_360_ROTATION_CASE = true;
		
		glowEffect = FindObjectOfType(typeof(GlowEffect)) as GlowEffect;
		GameManager.isGameComplete = false;
		Constants.isFiftryPercentDamagePowerUp = false;

		EnemyController.Prirority = 10;
	}
	void OnEnable()
	{
	}
	public void StompMessage()
	{
		PlayerEventHandler.CameraGroundStomp.Send(0.025f);	
	}
	public void sendWaveMessage()
	{
		PlayerEventHandler.CameraBombShake.Send(0.3f);	
	}
	
	public void showGlowEffect()
	{
		// The glow turns on one second after this call and off four seconds later, so it shows
		// from t=1 to t=5.
		Invoke("waitToShowGlowEffect",1.0f);
	}
	void waitToShowGlowEffect()
	{
		glowEffect.enabled = true;	
		Invoke("disableGlowEffect",4.0f);
	}
	void disableGlowEffect()
	{
		glowEffect.enabled = false;
	}
	
	public bool isOutDoor;
	public bool isNightModeLevel()
	{	
		// Mission numbers start at 1, so mission 3 reads isNightMode[2], and the array needs at
		// least currentMissionNo entries.
		return isNightMode[UserPrefs.currentMissionNo-1];
	}
	
	void Start () {
		Time.timeScale = 1;
	}
	public vp_DamageHandler getDamageHandler()
	{
		// Unity's overloaded bool test also treats a destroyed component as missing, so the lookup
		// runs again when the cached handler has been destroyed.
		if (!damageHandler) {
			damageHandler= GameObject.FindGameObjectWithTag("Player").GetComponent<vp_DamageHandler>();
		}	
		return damageHandler;
	}
	public GameObject getActivePlayer()
	{
		if (player == null) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}
		return player;
	}
	public GameObject playerTargetPoint;
	public GameObject getPlayerTarget()
	{
		if (playerTargetPoint == null) {
			playerTargetPoint = GameObject.FindGameObjectWithTag("Target");
		}
		return playerTargetPoint;
	}
	public GameObject getActiveTargetPlayer1()
	{
		return playerTarget1;
	}
	public static bool isNoReloadBoost;
	public void MovePlayer()
	{
		
		// Moves FirstShooter along its local x to -83, starting after 3 seconds and taking 4
		// seconds at constant speed, then calls Rotate on this object.
		iTween.MoveTo(FirstShooter, iTween.Hash("x",-83, "delay",3, "time", 4f, "isLocal" ,true, "easetype", iTween.EaseType.linear, "oncomplete", "Rotate", "oncompletetarget", gameObject));
	}
	void Rotate()
	{
	}
	public void setMissionTotalKills(int count)
	{
		if (missionText != null) {
			missionText.text = "Enemies :"+count;
		}
		
	}
	public GlowEffect glowEffect;
	public GameObject getEnemyBullet()
	{
		return ObjectPoolNew.instance.GetObjectForType (enemyBullet.name, false, new Vector3 (0, 0, 0));
	}
	public GameObject getBloodEffect(float distance)
	{
		return ObjectPoolNew.instance.GetObjectForType (bloodEffectHeadShot.name,false,new Vector3(0,0,0));
	}
	
	public static bool isLastBulletInProcess;
	public EnemyMenuAIController sharkAIAttack;
	public GameObject getBloodEffect(float distance,Vector3 position,bool isHeadShot)
	{
		
		// With lastBulletTime at 1.00, a call at 1.03 returns null and one at 1.05 returns an
		// effect, so callers must handle null.
		if (Time.time >= lastBulletTime + 0.05f) {
			lastBulletTime = Time.time;
			
			if(isHeadShot)
				return ObjectPoolNew.instance.GetObjectForType (bloodEffectHeadShot.name,false,position);
			else{
				return ObjectPoolNew.instance.GetObjectForType (bloodEffect.name,false,position);
			}
			
		} else {
			return null;	
		}
	}
	
	public void LastAnimationHit()
	{
		isLastBulletInProcess = false;
		// The hit object's root is checked for an EnemyController with a BulletHit first, then the
		// hit object itself, so the kill works whether the collider sits on a child or on the
		// enemy's own object.
		if (UserPrefs.hitRaycastRefrence.transform.root.GetComponent<EnemyController>() && (UserPrefs.hitRaycastRefrence.transform.root.GetComponent<EnemyController>()).gameObject.GetComponent<BulletHit> () != null) {
			(UserPrefs.hitRaycastRefrence.transform.root.GetComponent<EnemyController> ()).gameObject.GetComponent<BulletHit> ().LastDeath(UserPrefs.hitRaycastRefrence.transform.root.GetComponent<EnemyController>());
			
			
		} else if (UserPrefs.hitRaycastRefrence.transform.GetComponent<EnemyController>() && (UserPrefs.hitRaycastRefrence.transform.GetComponent<EnemyController>()).gameObject.GetComponent<BulletHit>()!=null)
		{
			(UserPrefs.hitRaycastRefrence.transform.GetComponent<EnemyController> ()).gameObject.GetComponent<BulletHit> ().LastDeath(UserPrefs.hitRaycastRefrence.transform.GetComponent<EnemyController>());
		}
		
		GameObject BloodEffect = getBloodEffect (UserPrefs.hitRaycastRefrence.distance,UserPrefs.hitRaycastRefrence.point,true);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BLOOD_SPLATTER);
		if(BloodEffect)
		{
			// The effect takes the hit object's rotation with y negated. It is then moved to
			// UserPrefs.hitRaycastPoint, which replaces the spawn position passed above.
			Quaternion rotation  = UserPrefs.hitRaycastRefrence.transform.rotation;
			BloodEffect.transform.rotation= Quaternion.Euler(rotation.eulerAngles.x,-rotation.eulerAngles.y,rotation.eulerAngles.z);
			BloodEffect.transform.position = UserPrefs.hitRaycastPoint;
		}
		SingeltonBase<MenuManager>.Instance.DisablePlayerControls(false);
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		
		// MissionManager is found by object name, so the scene needs an object named exactly that.
		GameObject.Find ("MissionManager").GetComponent<MissionManager> ().waitBeforeCompleteMission ();
		
	}
	void SwapControls()
	{
		// Toggles between the two shooter rigs so that one is active at a time, and
		// isThirdActivated records which one.
		if (isThirdActivated) {
			isThirdActivated = false;
			ThirdShooter.SetActive(false);
			FirstShooter.SetActive(true);
		}else
		{
			isThirdActivated = true;
			FirstShooter.SetActive(false);
			ThirdShooter.SetActive(true);
		}
	}
	void OnGUI()
	{
	}
}
