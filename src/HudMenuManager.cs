using System.Collections;
using UnityEngine;

/// <summary>
/// The gameplay HUD: kill count, messages, health, shield and boss bars, hit indicators, power-up
/// buttons, fire and pause. It also watches the player's health and opens the revive screen at
/// zero. MenuManager reaches it through the screen registered under GAMEPLAY; other scripts use
/// instance, which is set in Awake, so the HUD must come before ModeController in the scene.
/// </summary>
public class HudMenuManager : MonoBehaviour {
	public static HudMenuManager instance;

	// Everything the HUD shows (levelEnd hides it, showHUD shows it), and the buttons in it (fire,
	// pause, power-ups), hidden while the player controls are off.
	public GameObject hudPanel;
	public GameObject controls;
	public GameObject fireButton;
	public GameObject aimTarget;
	// Slow motion, shock wave, 30% health and 50% damage, the order PowerController draws them in.
	public GameObject[] powerUpButtons;
	public UILabel enemyCountLabel;
	public UILabel instructionLabel;
	public UILabel enemyInfoLabel;
	public UILabel powerPointsLabel;
	public GameObject alert;
	public GameObject headShot;
	// Needs a UILabel below it (PowerController writes the power's name there).
	public GameObject floatingMessage;
	public GameObject overlay;
	public GameObject story;
	public UISprite healthBar;
	public UISprite shieldBar;
	public UISprite bossHealthBar;
	// One sprite per direction, in BloodSpritesEnum.BloodSprites order.
	public GameObject[] scratchSprites;
	public GameObject[] venomSprites;
	// The level, destroyed behind the end screens.
	public GameObject environment;
	public float shockWaveDamage = 2000f;
	// Fire held down: the weapon fires as often as its rate allows.
	public bool isDown;
	public int powerPoints;

	private bool isControlsEnabled = true;
	private bool isShieldOn;
	private float lastHealth = -1f;
	private GameObject player;
	private vp_DamageHandler damageHandler;

	/// <summary>
	/// Sets up the mission here, before any spawner's Start adds its enemies to it
	/// (EnemyWave.addEnemy) and before the briefing reads it; the attempt's counters and the
	/// game-over flag start clear.
	/// </summary>
	void Awake () {
		instance = this;
		GameObject missionManager = GameObject.Find ("MissionManager");
		if (missionManager) {
			missionManager.GetComponent<MissionManager>().initializeCurrentMission ();
		}
		MissionManager.ResetCurrentMissionStats ();
	}

	void Start () {
		setFireButton (!SingeltonBase<PlayerDataController>.Instance.playerData.autoFire);
		StartCoroutine (registerInGamePlay ());
	}

	/// <summary>
	/// MenuManager.register keys a screen by the current state, and the MenuManager wrappers look
	/// the HUD up under GAMEPLAY, so the HUD waits for that state (the loading screen switches to
	/// it once the scene is in).
	/// </summary>
	private IEnumerator registerInGamePlay () {
		while (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.GAMEPLAY) {
			yield return null;
		}
		SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.HudMenuManager, gameObject);
		UpdateEnemyCountText ();
		TutorialController.instance.startGamePlay ();
	}

	/// <summary>
	/// With auto fire on (no fire button) the weapon fires while the aim is on a live enemy.
	/// </summary>
	void Update () {
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.GAMEPLAY) {
			return;
		}
		checkPlayerHealth ();
		if (isControlsEnabled && (isDown || SingeltonBase<PlayerDataController>.Instance.playerData.autoFire && isAimingAtEnemy ())) {
			Fire ();
		}
	}

	/// <summary>
	/// The fire button: one shot from the weapon in the player's hands, if its fire rate allows.
	/// </summary>
	public void Fire () {
		vp_FPWeaponShooter shooter = getPlayer ().GetComponentInChildren<vp_FPWeaponShooter>();
		if (shooter && shooter.TryFire ()) {
			MissionManager.IncrimentTotalShots ();
		}
	}

	private bool isAimingAtEnemy () {
		Camera camera = getPlayer ().GetComponentInChildren<Camera>();
		RaycastHit hit;
		if (camera && Physics.Raycast (new Ray (camera.transform.position, camera.transform.forward), out hit)) {
			EnemyController enemy = hit.transform.root.GetComponent<EnemyController>();
			return enemy && !enemy.isDead;
		}
		return false;
	}

	/// <summary>
	/// Follows the player's vp_DamageHandler. While the shield is on it takes the hits instead,
	/// as a share of full health, until it is empty. At zero health the mission is lost unless the
	/// player revives.
	/// </summary>
	private void checkPlayerHealth () {
		vp_DamageHandler damage = getDamageHandler ();
		if (!damage) {
			return;
		}
		float health = damage.CurrentHealth;
		PlayerData playerData = SingeltonBase<PlayerDataController>.Instance.playerData;
		if (isShieldOn && health < lastHealth && playerData.PlayerSheildValue > 0) {
			playerData.PlayerSheildValue = Mathf.Max (0f, playerData.PlayerSheildValue - (lastHealth - health) / damage.MaxHealth);
			health = damage.CurrentHealth = lastHealth;
			setShieldBar ();
		}
		if (health != lastHealth) {
			lastHealth = health;
			setHealthBar (health / damage.MaxHealth);
		}
		if (health <= 0 && !GameManager.isGameOver) {
			GameManager.isGameOver = true;
			MissionManager.attackHitReceived ();
			DisablePlayerControls (false);
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.REVIVE);
		}
	}

	private GameObject getPlayer () {
		if (!player) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}
		return player;
	}

	private vp_DamageHandler getDamageHandler () {
		if (!damageHandler && getPlayer ()) {
			damageHandler = player.GetComponent<vp_DamageHandler>();
		}
		return damageHandler;
	}

	public void UpdateEnemyCountText () {
		enemyCountLabel.text = MissionManager.currentMission.enemyKilled + "/" + MissionManager.currentMission.TotalEnemiesToKill;
	}

	public void showenemyInfo (EnemyController enemyController, float time) {
		enemyInfoLabel.text = enemyController.name.ToString ();
		show (enemyInfoLabel.gameObject, time);
	}

	/// <summary>
	/// Toggles the pause. The pause screen (tag "Paused") has no script of its own, so it is
	/// registered here under PAUSED: the back key then resumes, and SwitchMenu removes it on the
	/// way back.
	/// </summary>
	public void Pause () {
		GameManager gameManager = SingeltonBase<GameManager>.Instance;
		if (gameManager.GetCurrentGameState () == GameManager.GameState.PAUSED) {
			gameManager.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, gameManager.GetPreviousGameState ());
			Time.timeScale = 1f;
			return;
		}
		isDown = false;
		gameManager.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSED);
		Time.timeScale = 0f;
		GameObject pauseScreen = GameObject.FindGameObjectWithTag ("Paused");
		if (pauseScreen) {
			SingeltonBase<MenuManager>.Instance.register (MenuManagerEnums.MenuManager.PauseMenuManager, pauseScreen);
		}
	}

	/// <summary>
	/// Shown when one wave is left.
	/// </summary>
	public void showAlert () {
		show (alert, 2f);
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.ALARM);
	}

	public void ShowHeadShot () {
		show (headShot, 1f);
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.HEADSHOT);
	}

	public void showText (string text) {
		instructionLabel.text = text;
		instructionLabel.gameObject.SetActive (true);
	}

	public void HideInstructionLabelText (float time) {
		StartCoroutine (hideAfter (instructionLabel.gameObject, time));
	}

	/// <summary>
	/// health is the share of full health, 0 to 1.
	/// </summary>
	public void setHealthBar (float health) {
		healthBar.fillAmount = health;
	}

	public void RefillHealth () {
		vp_DamageHandler damage = getDamageHandler ();
		damage.CurrentHealth = damage.MaxHealth;
		setHealthBar (1f);
	}

	/// <summary>
	/// The bar shows while the boss lives.
	/// </summary>
	public void setBossHealthBar (float health, float maxHealth) {
		bossHealthBar.gameObject.SetActive (health > 0);
		bossHealthBar.fillAmount = health / maxHealth;
	}

	public void setShieldBar () {
		shieldBar.fillAmount = SingeltonBase<PlayerDataController>.Instance.playerData.PlayerSheildValue;
	}

	/// <summary>
	/// ON puts the shield up (see checkPlayerHealth) and shows its bar.
	/// </summary>
	public void setShieldBar (MenuEnums.ToggleState state) {
		isShieldOn = state == MenuEnums.ToggleState.ON;
		shieldBar.gameObject.SetActive (isShieldOn);
		setShieldBar ();
	}

	/// <summary>
	/// isDisableCamera also stops the player's controller, for the story and the bullet camera.
	/// </summary>
	public void DisablePlayerControls (bool isDisableCamera) {
		isControlsEnabled = false;
		isDown = false;
		controls.SetActive (false);
		if (isDisableCamera) {
			setPlayerControllerEnabled (false);
		}
	}

	public void enablePlayerControles () {
		isControlsEnabled = true;
		controls.SetActive (true);
		setFireButton (!SingeltonBase<PlayerDataController>.Instance.playerData.autoFire);
		ShowHideAimTarget (true);
		setPlayerControllerEnabled (true);
	}

	private void setPlayerControllerEnabled (bool isEnabled) {
		vp_FPController controller = getPlayer ().GetComponent<vp_FPController>();
		if (controller) {
			controller.enabled = isEnabled;
		}
	}

	public void DisableControlsOnLevelEnd () {
		DisablePlayerControls (true);
		ShowHideAimTarget (false);
	}

	public void levelEnd () {
		DisableControlsOnLevelEnd ();
		hudPanel.SetActive (false);
	}

	public void showHUD () {
		hudPanel.SetActive (true);
		enablePlayerControles ();
	}

	public void Revive () {
		RefillHealth ();
		showHUD ();
	}

	public void showOverlay () {
		overlay.SetActive (true);
	}

	public void DestroyEnv () {
		if (environment) {
			Destroy (environment);
		}
	}

	/// <summary>
	/// Back to the plain sight after the last bullet.
	/// </summary>
	public void ZoomOut () {
		SoldierCameraCS.aim = false;
	}

	public void ShowHideAimTarget (bool isShow) {
		aimTarget.SetActive (isShow);
	}

	public void setFireButton (bool isShow) {
		fireButton.SetActive (isShow);
	}

	public void showScratch (EnemyEnums.HitIndicatorType type, float angle) {
		show (scratchSprites [(int)getDirection (angle)], 1f);
	}

	public void showVenom (float angle) {
		show (venomSprites [(int)getDirection (angle)], 1f);
	}

	/// <summary>
	/// angle is the signed angle from the player's forward to the attacker, positive on the right
	/// (EnemyController.calculateAngleBtwPoints); each direction covers 45 degrees.
	/// </summary>
	private BloodSpritesEnum.BloodSprites getDirection (float angle) {
		float size = Mathf.Abs (angle);
		bool isRight = angle > 0;
		if (size <= 22.5f) {
			return BloodSpritesEnum.BloodSprites.TOP;
		} else if (size >= 157.5f) {
			return BloodSpritesEnum.BloodSprites.BOTTOM;
		} else if (size < 67.5f) {
			return isRight ? BloodSpritesEnum.BloodSprites.TOP_RIGHT : BloodSpritesEnum.BloodSprites.TOP_LEFT;
		} else if (size <= 112.5f) {
			return isRight ? BloodSpritesEnum.BloodSprites.RIGHT : BloodSpritesEnum.BloodSprites.LEFT;
		}
		return isRight ? BloodSpritesEnum.BloodSprites.BOTTOM_RIGHT : BloodSpritesEnum.BloodSprites.BOTTOM_LEFT;
	}

	/// <summary>
	/// The story intro; the player controls stay off until skipStory.
	/// </summary>
	public void showHideStory (bool isShow) {
		story.SetActive (isShow);
		ModeController.isStoryModeActive = isShow;
	}

	/// <summary>
	/// The skip button, or StoryController after ten seconds; only the first call does anything.
	/// </summary>
	public void skipStory () {
		if (ModeController.isStoryModeActive) {
			showHideStory (false);
			enablePlayerControles ();
		}
	}

	public void refreshPowerUpsPanel () {
		PlayerData playerData = SingeltonBase<PlayerDataController>.Instance.playerData;
		powerUpButtons [0].SetActive (playerData.isSlomoAvailable);
		powerUpButtons [1].SetActive (playerData.isShockWavAvailable);
		powerUpButtons [2].SetActive (playerData.is30HealthAvailable);
		powerUpButtons [3].SetActive (playerData.is50DamageAvailable);
	}

	/// <summary>
	/// A power-up button, 0 to 3 as in powerUpButtons. Slow motion lasts for the rest of the
	/// mission (EnemyController.Start slows later enemies too), the shock wave hits every active
	/// enemy as an explosion, the health power gives back 30% of full health, and the damage power
	/// adds half to every hit (EnemyHealthManager).
	/// </summary>
	public void UsePowerUp (int power) {
		PlayerData playerData = SingeltonBase<PlayerDataController>.Instance.playerData;
		EnemyController[] enemies = FindObjectsOfType (typeof(EnemyController)) as EnemyController[];
		if (power == 0 && playerData.isSlomoAvailable) {
			playerData.isSlomoAvailable = false;
			UserPrefs.slowMoUse = true;
			for (int i = 0; i < enemies.Length; i++) {
				enemies [i].slowMotion ();
			}
		} else if (power == 1 && playerData.isShockWavAvailable) {
			playerData.isShockWavAvailable = false;
			for (int i = 0; i < enemies.Length; i++) {
				enemies [i].HitByExplosion (shockWaveDamage);
			}
			(FindObjectOfType (typeof(ModeController)) as ModeController).sendWaveMessage ();
		} else if (power == 2 && playerData.is30HealthAvailable) {
			playerData.is30HealthAvailable = false;
			vp_DamageHandler damage = getDamageHandler ();
			damage.CurrentHealth = Mathf.Min (damage.MaxHealth, damage.CurrentHealth + damage.MaxHealth * 0.3f);
		} else if (power == 3 && playerData.is50DamageAvailable) {
			playerData.is50DamageAvailable = false;
			Constants.isFiftryPercentDamagePowerUp = true;
		}
		refreshPowerUpsPanel ();
	}

	/// <summary>
	/// Runs for every kill: the points add up on powerPointsLabel and float up as "+points".
	/// </summary>
	public void addPowerPoints (int points, Vector3 position) {
		powerPoints += points;
		powerPointsLabel.text = powerPoints.ToString ();
		show (floatingMessage, 1.5f);
		floatingMessage.GetComponentInChildren<UILabel>().text = "+" + points;
	}

	private void show (GameObject widget, float time) {
		widget.SetActive (true);
		StartCoroutine (hideAfter (widget, time));
	}

	private IEnumerator hideAfter (GameObject widget, float time) {
		yield return new WaitForSeconds (time);
		widget.SetActive (false);
	}
}
