/*
 * Runs one water-borne enemy in a Unity scene. At startup it picks the enemy's skin, health,
 * damage and alert ranges, and copies its tuning values into an attached behavior tree. Movement
 * and attack states are separate components that setState adds. Animation goes through an
 * animation controller object made in Awake. Bullet and explosion hits store their damage in a
 * static field and then run a BulletHit component. Once dead, the body is released to physics.
 * Dives are started by writing points into the behavior tree, and doneDiving hands control back to
 * the NavMeshAgent. Awake must run before Start, because Start and most methods use the agent,
 * animator and behavior tree that Awake and setBehaviorVariables fetch.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class EnemyController : HitController {

	[HideInInspector]
	public EnemyEnums.Name name;
	[HideInInspector]
	public EnemyEnums.Type enemyType;
	[HideInInspector]
	public EnemyEnums.MoveType moveType;
	[HideInInspector]
	public CharacterAnimationController.ICharacterAnimationController AnimController;
	/// <summary>
	/// Static, so shared by every enemy. It holds the damage of the latest bullet or explosion hit
	/// and is written just before BulletHit.execute runs.
	/// </summary>
	public static float DISTANCE_BASE_GUN_DAMAGE;
	/// <summary>
	/// Blocks Dive, WaitToDive and DiveToAppear from starting a second dive. Only doneDiving clears
	/// it.
	/// </summary>
	private bool isDiving;
	public GameObject bloodParticleSystem;
	/// <summary>
	/// setEnemy indexes materials and textures by the enemy name, so each array must be long enough
	/// for the indices used for that name.
	/// </summary>
	public Material[] materials;
	public Texture[] textures;
	public SkinnedMeshRenderer MAT;
	[HideInInspector]
	public Material[] fadeMaterials;


	[HideInInspector]
	public GameObject ragdoll;
	[HideInInspector]
	public GameObject Bones;
	[HideInInspector]
	public GameObject[] Meshes;
	[HideInInspector]
	public Rigidbody[] boneTags;
	private Rigidbody hitPoint;
	private Ray ray;
	/// <summary>
	/// Last bullet raycast received. attackIndication falls back to its collider when there is no
	/// damage handler.
	/// </summary>
	private RaycastHit hit;
	[HideInInspector]
	private bool isExplosionHit;
	[HideInInspector]
	public bool isLeg;
	[HideInInspector]
	public bool isCrawling;
	[HideInInspector]
	public bool isBoss;


	[HideInInspector]
	public EnemyEnums.States State;
	[HideInInspector]
	public EnemyState CurrentState;
	public EnemyEnums.Damage DamageType;
	[HideInInspector]
	public float damage;
	private bool rotationSelected;
	/// <summary>
	/// Local Y angle of the venom particle, captured in Start and restored each time the venom
	/// effect is shown.
	/// </summary>
	private float VenomY;
	public EnemyEnums.Health healthType;
	[HideInInspector]
	public bool isDead;
	[HideInInspector]
	public EnemyHealthManager health;
	/// <summary>
	/// Start sets quaterlyHealthFactor to a quarter of full health and this to full health minus
	/// that quarter. For example, health 100 gives 25 and 75.
	/// </summary>
	[HideInInspector]
	public float quaterlyHealth;
	[HideInInspector]
	public float quaterlyHealthFactor;
	[HideInInspector]
	public bool isWaitAfterHit;
	[HideInInspector]
	public EnemyEnums.HitType hitType;
	[HideInInspector]
	public float waitTimeAfterAttack = 2f;
	[HideInInspector]
	public float waitTimeAfterGetHit = 1f;
	private float waitTime = 1.5f;
	[HideInInspector]
	public float hitAnimSpeed = 1f;
	[HideInInspector]
	public float idleAnimSpeed = 0.5f;
	[HideInInspector]
	public float animationSpeed = 1f;
	[HideInInspector]
	public float attackAnimSpeed = 1f;
	[HideInInspector]
	public float runningAnimationSpeed = 1f;
	[HideInInspector]
	public float walkingAnimationSpeed = 1f;
	[HideInInspector]
	public float DamageInvokeTime;
	[HideInInspector]
	public bool isDoubleAttack;
	[HideInInspector]
	public EnemyEnums.HitIndicatorType hitIndicatorType;
	[HideInInspector]
	public int randomNumber;
	[HideInInspector]
	public float invokeTime;
	[HideInInspector]
	public Vector3 TargetPosition;
	[HideInInspector]
	public bool isMoveBack;
	[HideInInspector]
	public bool isStepBackHit;
	[HideInInspector]
	public bool hasRoared;
	private Transform lastDestination;
	[HideInInspector]
	public GameObject[] enemyRaycastPoint;
	[HideInInspector]
	public float LastTimeDestinationCheck;
	[HideInInspector]
	public NavMeshAgent Agent;
	[HideInInspector]
	public Transform Destination;
	[HideInInspector]
	public EnemyWave enemyWave;
	[HideInInspector]
	public ModeController modeController;


	[HideInInspector]
	public float runningSpeed;
	[HideInInspector]
	public float walkingSpeed;
	private float lastTimeCheckIfInRange;
	[HideInInspector]
	public bool isActive;
	[HideInInspector]
	public GameObject weaponThrowObject;
	[HideInInspector]
	public GameObject weaponThrowPivotPoint;
	[HideInInspector]
	public bool isBossThroughObject;
	[HideInInspector]
	public bool hasRevived;
	[HideInInspector]
	public Animator dinoAnimator;
	[HideInInspector]
	public bool isDisableIncaseOfRevive;
	private float lastTimeEscapeChacek;
	private bool isGroundDisabled;
	private SkinnedMeshRenderer[] bodyRendrer;
	private bool isGroundMovementEnabled;
	[HideInInspector]
	public bool isFallingDown;
	[HideInInspector]
	public bool isApearingFromGround;
	[HideInInspector]
	public bool moveDownStart;
	[HideInInspector]
	public bool moveUpOnStart;
	public AudioClip hitSound;
	public AudioClip deathSound;
	public AudioClip attackSound;
	public AudioClip moanSound;
	public AudioClip roar;
	public AudioClip stepSound;
	public AudioSource soundSource;
	public AudioClip[] gruntSound;
	public bool isHit;
	[HideInInspector]
	public AnimatorOverrideController[] controllers;
	/// <summary>
	/// setAlertRange and setBulletAlertRange fill these. An enum value those switches do not list
	/// leaves them at their earlier value, which is 0 if never set.
	/// </summary>
	private float alertRange;
	private float bulletAlertRange;
	[HideInInspector]
	public bool attackBytail;
	[HideInInspector]
	public bool isTargetDino;
	[HideInInspector]
	public GameObject targetPoint;



	[HideInInspector]
	public EnemyEnums.AnimationType animType;
	[HideInInspector]
	public GameObject activatorPoint;
	[HideInInspector]
	public float speedAdjustmentTime;
	[HideInInspector]
	public EnemyEnums.AlertRange alertRangeType;
	/// <summary>
	/// Static and reset to false by every enemy's Awake.
	/// </summary>
	public static bool IS_SOME_ONE_IN_ATTACK_MODE;

	[HideInInspector]
	public bool isInAttackMode;



	[HideInInspector]
	public bool isObjectiveDino;
	[HideInInspector]
	public EnemyEnums.BulletAlertRange bulletAlertRangeType;
	[HideInInspector]
	public bool isOnGroundActive;
	[HideInInspector]
	public GameObject bossparticleeffect;
	[HideInInspector]
	public GameObject bossWeapon;
	/// <summary>
	/// These timestamps are static, so each sound is rate-limited across all enemies together, not
	/// per enemy.
	/// </summary>
	private static float lastMoanTime;
	private static float lastDeathTime;
	private static float attackTime;
	private static float hitTime;
	private bool isHeadShot;

	[HideInInspector]
	public GameObject venomParticle;

	[HideInInspector]
	public bool isRegisterdInRadar;
	[HideInInspector]
	public bool isVisible;
	/// <summary>
	/// Set by DisableAttack and cleared by Attack. StartAttack checks it, so a pending delayed
	/// strike can be cancelled.
	/// </summary>
	private bool attackDisabled;
	public float attackWaitTime;
	private BehaviorDesigner.Runtime.BehaviorTree behaviourTree;
	private float invisbleDistance = 85;
	[HideInInspector]
	public bool isInVisibleDistance = true;
	[HideInInspector]
	public bool isOptionalDino = true;
	[HideInInspector]
	public GameObject dustParticleSystem;
	public GameObject splashParticle;
	[HideInInspector]
	public int TargetKillPoints = 2000;
	public float walkSpeed = 5;
	public float angularSpeed = 120;
	public float runSpeed = 10;
	public float FieldOfViewDistance = 40;
	public float wanderAngularSpeed = 60;
	public float attackDistanceJump = 3f;
	public float AttackWaitTimeB = 2.5f;
	public float diveWaitTime = 1.5f;
	public float EnemyAttackDistance = 7;
	public float downSpeed = 2.5f;
	public bool isStoryShark;
	private float lasthitTime;
	/// <summary>
	/// Static counter. Each Awake gives its agent the current value and then increments it, so
	/// successive enemies get avoidance priorities 10, 11, 12 and so on.
	/// </summary>
	public static int Prirority = 10;

	/// <summary>
	/// Builds the animation controller around this object's Animator, and caches the NavMeshAgent
	/// and the scene's ModeController that later methods rely on.
	/// </summary>
	void Awake () {
		IS_SOME_ONE_IN_ATTACK_MODE = false;

		lastDestination = transform;
		isDead = false;
		AnimController = new CharacterAnimationController.EnemyAnimController ();
		dinoAnimator = gameObject.GetComponent <Animator>();
		bodyRendrer = gameObject.GetComponentsInChildren<SkinnedMeshRenderer> ();
		AnimController.initialize (dinoAnimator, animationSpeed);
		Agent = gameObject.GetComponent <NavMeshAgent>();
		modeController = (ModeController)FindObjectOfType (typeof(ModeController));

		randomNumber = 1;
		// The agent stops at the attack distance instead of walking into its target.
		Agent.stoppingDistance = EnemyAttackDistance;
		Agent.avoidancePriority = Prirority;
		Prirority++;

	}

	void OnEnable () {
		if (dustParticleSystem) {
			dustParticleSystem.SetActive (true);
		}
	}

	/// <summary>
	/// Plays at most once every 4 seconds among all enemies. The timestamp moves forward even when
	/// sound is off, so the window still applies.
	/// </summary>
	public void PlayMoanSound () {
		if (Time.time > lastMoanTime + 4f) {
			lastMoanTime = Time.time;
			if (UserPrefs.isSoundEnabled)
				soundSource.PlayOneShot (moanSound);
		}
	}

	public void PlayDeathSound () {
		if (Time.time > lastDeathTime + 2f) {
			lastDeathTime = Time.time;
			if (UserPrefs.isSoundEnabled)
				soundSource.PlayOneShot (deathSound);
		}
	}

	public void PlayAttackSound () {
		if (Time.time > attackTime + 1.5f) {
			attackTime = Time.time;
			if (UserPrefs.isSoundEnabled)
				soundSource.PlayOneShot (attackSound);
		}
	}

	public void PlayHitSound () {
		if (Time.time > hitTime + 1.5f) {
			hitTime = Time.time;
			if (UserPrefs.isSoundEnabled)
				soundSource.PlayOneShot (hitSound);
		}
	}

	/// <summary>
	/// The order matters. Health must exist before the quarter values, initialize creates the first
	/// state component, and slowMotion needs the behavior tree that setBehaviorVariables fetches.
	/// </summary>
	void Start () {

		setEnemy ();
		health = new EnemyHealthManager ();
		health.setHealth (healthType);

		quaterlyHealthFactor = health.health / 4;
		quaterlyHealth = health.health - quaterlyHealthFactor;

		if (!UserPrefs.isSoundEnabled) {
			soundSource.mute = true;
		}
		else {
			soundSource.mute = false;
		}

		lastTimeCheckIfInRange = Time.time;
		initialize ();
		// The body stays frozen until Kill or instantDeath removes the constraints.
		transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		if (venomParticle) {
			VenomY = venomParticle.transform.localEulerAngles.y;
		}
		if (controllers.Length != 0) {
			// Range(int,int) excludes its upper bound, so any of the controllers can be chosen.
			int pos = UnityEngine.Random.Range (0, controllers.Length);
			dinoAnimator.runtimeAnimatorController = controllers [pos];
		}
		setBehaviorVariables ();
		gameObject.SetActive (true);

		if (UserPrefs.slowMoUse) {
			slowMotion ();
		}

		// The integer Random.Range excludes its upper bound, so the first dive attempt comes after
		// 15 to 24 whole seconds.
		Invoke ("DiveToAppear", UnityEngine.Random.Range (15, 25));

	}

	/// <summary>
	/// Does nothing when materials is empty. Some names only swap the main texture on the current
	/// material, and others replace the whole material.
	/// </summary>
	private void setEnemy () {

		if (materials.Length != 0) {

			if (name == EnemyEnums.Name.NONE) {
				MAT.material.SetTexture ("_MainTex", textures [0]);
			}
			if (name == EnemyEnums.Name.S_Blue) {
				MAT.material.SetTexture ("_MainTex", textures [1]);

			}
			if (name == EnemyEnums.Name.P_1) {
				MAT.material = materials [0];

			}
			if (name == EnemyEnums.Name.P_2) {
				MAT.material = materials [1];

			}
			if (name == EnemyEnums.Name.P_3) {
				MAT.material = materials [2];

			}
			if (name == EnemyEnums.Name.H_Purple) {
				MAT.material = materials [0];
			}
			if (name == EnemyEnums.Name.H_Gray) {
				MAT.material = materials [1];
			}
			if (name == EnemyEnums.Name.H_Red) {
				MAT.material = materials [2];
			}

			if (name == EnemyEnums.Name.BLUE_1) {
				MAT.material.SetTexture ("_MainTex", textures [0]);
			}
			if (name == EnemyEnums.Name.BLUE_2) {
				MAT.material.SetTexture ("_MainTex", textures [1]);
			}
			if (name == EnemyEnums.Name.BLUE_3) {
				MAT.material.SetTexture ("_MainTex", textures [2]);
			} else if (name == EnemyEnums.Name.BLACK_1) {
				MAT.material.SetTexture ("_MainTex", textures [3]);
			} else if (name == EnemyEnums.Name.BLACK_2) {
				MAT.material.SetTexture ("_MainTex", textures [4]);
			} else if (name == EnemyEnums.Name.BROWN) {
				MAT.material.SetTexture ("_MainTex", textures [5]);
			} else if (name == EnemyEnums.Name.GRAY) {
				MAT.material.SetTexture ("_MainTex", textures [6]);
			}
		}
	}


	/// <summary>
	/// Fetches the behavior tree on the first call, then copies the inspector tuning values into
	/// tree variables by name. The string keys must match the tree's variable names.
	/// </summary>
	public void setBehaviorVariables () {
		if (behaviourTree == null) {
			behaviourTree = transform.GetComponent<BehaviorDesigner.Runtime.BehaviorTree> ();
		}
		behaviourTree.SetVariableValue ("WalkSpeed", walkSpeed);
		behaviourTree.SetVariableValue ("AngularSpeed", angularSpeed);
		behaviourTree.SetVariableValue ("RunningSpeed", runSpeed);
		behaviourTree.SetVariableValue ("WanderAngularSpeed", wanderAngularSpeed);
		behaviourTree.SetVariableValue ("AttackDistance", EnemyAttackDistance);
		behaviourTree.SetVariableValue ("FieldOfViewDistance", FieldOfViewDistance);
		behaviourTree.SetVariableValue ("AttackDistanceJump", attackDistanceJump);
		behaviourTree.SetVariableValue ("AttackWaitTime", AttackWaitTimeB);
		behaviourTree.SetVariableValue ("DiveWaitTime", diveWaitTime);
	}


	/// <summary>
	/// While a player revive is flagged, the first physics step gives each active non-boss enemy 3
	/// seconds in which StartAttack refuses to strike. On game over it stops the agent, animator
	/// and tree on every physics step.
	/// </summary>
	void FixedUpdate () {
		if (MissionEndMenuManager.isRevivePlayer) {
			dinoAnimator.enabled = true;
			if (!hasRevived && isActive && !isBoss) {
				hasRevived = true;
				isDisableIncaseOfRevive = true;
				Invoke ("ResetReviveCase", 3f);
			}
		}
		if (GameManager.isGameOver) {
			Agent.speed = 0;
			Agent.enabled = false;
			dinoAnimator.enabled = false;
			if (behaviourTree) {
				behaviourTree.enabled = false;
			}
			return;
		}
	}

	private void ResetReviveCase () {
		isDisableIncaseOfRevive = false;
	}

	private void OnCollisionEnter (Collision other) {
	}

	void increaseSpeed () {
		downSpeed = 8;
	}

	void activeEnemy () {
		isActive = true;
		transform.GetComponent<Rigidbody> ().isKinematic = true;
	}

	/// <summary>
	/// Enables the agent at speed 0, so movement waits for the state component or the behavior tree
	/// to set a speed. It then adds the component for the inspector's starting State.
	/// </summary>
	void initialize () {
		Agent.enabled = true;
		Agent.speed = 0f;
		setDamage ();
		setState (State);
		setAlertRange ();
		setBulletAlertRange ();
	}


	/// <summary>
	/// Asks iTween to turn the particle toward the active player, then sets its local Y angle back
	/// to the value captured in Start before showing it.
	/// </summary>
	public void showVenomParticleEffect () {
		if (venomParticle) {
			iTween.LookTo (venomParticle, iTween.Hash ("looktarget", modeController.getActivePlayer ().transform.position, "time", 0.01, "ignoretimescale", true));
			venomParticle.transform.localRotation = Quaternion.Euler (new Vector3 (venomParticle.transform.localEulerAngles.x, VenomY, venomParticle.transform.localEulerAngles.z));
			venomParticle.SetActive (true);
		}
	}

	/// <summary>
	/// Runs its scan at most once every 8 seconds. It visits every EnemyController in the scene
	/// that lies within 30 units, is alive and is not this one.
	/// </summary>
	public void setEscapeScenerio () {
		if (Time.time > lastTimeEscapeChacek + 8f) {
			lastTimeEscapeChacek = Time.time;


			float distanceFactorToMove = 30;
			EnemyController[] enemyList = FindObjectsOfType (typeof(EnemyController)) as EnemyController[];
			for (int i = 0; i < enemyList.Length; i++) {
				if (enemyList [i] != null) {
					float dist = Vector3.Distance (enemyList [i].transform.position, transform.position);
					EnemyController script = enemyList [i].GetComponent <EnemyController> ();
					if ((dist < distanceFactorToMove) && !script.isDead && script != this) {
					}
				}
			}
		}



	}

	public void setCurrent (EnemyState state) {
		CurrentState = state;
	}

	/// <summary>
	/// Removes a component by type name if one is attached. triggerBulletAttack uses it to drop
	/// MoveAround after switching to Attack.
	/// </summary>
	public void destroyStateScript (string scriptName) {
		if (gameObject.GetComponent (scriptName)) {
			Destroy (gameObject.GetComponent (scriptName));
		}
	}

	/// <summary>
	/// Base damage is 4, scaled by mission number. Missions up to 5 give 6, missions 6 to 9 give 8,
	/// missions 10 to 19 give 10, and missions from 20 on fall to the else branch and give 8.
	/// </summary>
	public void setDamage () {
		float levelfactorforEnemy=1f;
		if (UserPrefs.currentMissionNo <=5) {
			levelfactorforEnemy = 1.5f;
		} else if (UserPrefs.currentMissionNo > 5 && UserPrefs.currentMissionNo < 10) {
			levelfactorforEnemy = 2f;
		} else if (UserPrefs.currentMissionNo >= 10 && UserPrefs.currentMissionNo < 20) {
			levelfactorforEnemy = 2.5f;
		}
		else {
			levelfactorforEnemy = 2f;
		}
		// For example, mission 7 gives factor 2 and damage 8. In mission 1 attackIndication halves
		// the dealt amount to 3.
		damage = 4f * levelfactorforEnemy;
	}

	/// <summary>
	/// Maps the alert enum to a distance in world units, from 15 for VERYSHORT up to 45 for LONG.
	/// </summary>
	public void setAlertRange () {
		switch (alertRangeType) {
			case EnemyEnums.AlertRange.VERYSHORT:
				{
					alertRange = 15.0f;
					break;
				}
			case EnemyEnums.AlertRange.SHORT:
				{
					alertRange = 30.0f;
					break;
				}
			case EnemyEnums.AlertRange.MEDIUM:
				{
					alertRange = 35.0f;
					break;
				}
			case EnemyEnums.AlertRange.LONG:
				{
					alertRange = 45.0f;
					break;
				}
			default:
				{
					break;
				}
		}
	}

	public void setBulletAlertRange () {
		switch (bulletAlertRangeType) {
			case EnemyEnums.BulletAlertRange.SHORT:
				{
					bulletAlertRange = 35.0f;
					break;
				}
			case EnemyEnums.BulletAlertRange.MEDIUM:
				{
					bulletAlertRange = 40.0f;
					break;
				}
			case EnemyEnums.BulletAlertRange.LONG:
				{
					bulletAlertRange = 45.0f;
					break;
				}
			default:
				{
					break;
				}
		}
	}

	void triggerBulletAttack () {
		setState (EnemyEnums.States.ATTACK);
		destroyStateScript ("MoveAround");
	}

	/// <summary>
	/// Stores the state and, for ATTACK, ESCAPE, WANDER and IDLE, adds a fresh behavior component
	/// and runs it. ESCAPE and WANDER share MoveAround and differ only by stateNo, 3 or 1. Any
	/// other state is only stored.
	/// </summary>
	public void setState (EnemyEnums.States state) {

		State = state;
		switch (State) {
			case EnemyEnums.States.ATTACK:
				{
					Agent.angularSpeed = 400f;
					gameObject.AddComponent <Attack> ();
					gameObject.GetComponent <Attack> ().execute (gameObject);
					break;
				}
			case EnemyEnums.States.ESCAPE:
				{
					Agent.angularSpeed = 400f;
					gameObject.AddComponent <MoveAround> ();
					gameObject.GetComponent <MoveAround> ().stateNo = 3;
					gameObject.GetComponent <MoveAround> ().execute (gameObject);
					break;
				}
			case EnemyEnums.States.WANDER:
				{
					gameObject.AddComponent <MoveAround> ();
					gameObject.GetComponent <MoveAround> ().stateNo = 1;
					gameObject.GetComponent <MoveAround> ().execute (gameObject);
					break;
				}
			case EnemyEnums.States.IDLE:
				{
					gameObject.AddComponent <Idle> ();
					gameObject.GetComponent <Idle> ().state = EnemyEnums.States.IDLE;
					gameObject.GetComponent <Idle> ().execute (gameObject);
					break;
				}

		}
	}

	/// <summary>
	/// animate schedules this after invokeTime to end the hit animation it started.
	/// </summary>
	public void setHit () {
		AnimController.setHitFalse (animationSpeed);
	}

	/// <summary>
	/// Turns a state into the matching animation controller call, each with its own speed field.
	/// CRAWL always plays at 0.4.
	/// </summary>
	public void animate (EnemyEnums.States state_) {
		if (state_ == EnemyEnums.States.RUN) {
			AnimController.doRun (runningAnimationSpeed);
		} else if (state_ == EnemyEnums.States.ATTACK) {
			AnimController.doAttack (attackAnimSpeed);
		} else if (state_ == EnemyEnums.States.BULLETHIT) {
			AnimController.doHit (hitAnimSpeed, randomNumber);
			Invoke ("setHit", invokeTime);
		} else if (state_ == EnemyEnums.States.WALK) {
			AnimController.doWalk (walkingAnimationSpeed);
		} else if (state_ == EnemyEnums.States.GROWL) {
			AnimController.doGrowl (animationSpeed);
		} else if (state_ == EnemyEnums.States.IDLE) {
			AnimController.doIdle (idleAnimSpeed, randomNumber);
		} else if (state_ == EnemyEnums.States.DEAD) {
			AnimController.doDead (animationSpeed);
		} else if (state_ == EnemyEnums.States.CRAWL) {
			AnimController.doCrawl (0.4f);
		} else if (state_ == EnemyEnums.States.LEGSHOT) {
			AnimController.doLegShot (animationSpeed);
		}
	}


	/// <summary>
	/// Records the hit and adds and runs a BulletHit component. After that it releases the body if
	/// dead, starts the last-bullet camera when that game state calls for it, and otherwise spawns
	/// blood and tells the behavior tree about the hit.
	/// </summary>
	public override void HitByBullet (RaycastHit hit_, float damage, Ray ray_) {
		if (!isActive && !enemyWave.isActive && isOnGroundActive) {
		}
		DISTANCE_BASE_GUN_DAMAGE = damage;
		gameObject.AddComponent <BulletHit> ();
		isHeadShot = false;
		if (hit_.collider.transform.CompareTag ("Head")) {


			// A collider tagged Head doubles the damage. For example, 30 becomes 60.
			DISTANCE_BASE_GUN_DAMAGE = DISTANCE_BASE_GUN_DAMAGE * 2;
			if (health.getCurrentHealth () - DISTANCE_BASE_GUN_DAMAGE < 0) {
			}
		} else if (hit_.collider.transform.CompareTag ("Spine")) {
		} else if (hit_.collider.transform.CompareTag ("RLeg")) {
			// Leg hits mark the enemy as crawling only for enemies that have no venom particle.
			if (!venomParticle) {
				isLeg = true;
				isCrawling = true;
			}
		} else if (hit_.collider.transform.CompareTag ("LLeg")) {
			if (!venomParticle) {
				isLeg = true;
				isCrawling = true;
			}
		} else {
		}
		ray = ray_;
		hit = hit_;
		// Hit data is also stored in static UserPrefs fields before BulletHit runs.
		UserPrefs.hitRaycastRefrence = hit_;
		UserPrefs.hitRaycastPoint = hit_.point;
		Quaternion originalRotation = transform.rotation;
		gameObject.GetComponent <BulletHit> ().execute (gameObject);

		// isDead is read after BulletHit.execute. Outside the last-bullet animation, a dead enemy
		// starts its ragdoll fade and hands its body to physics 1 second later.
		if (isDead && SingeltonBase<GameManager>.Instance.GetCurrentGameState () != GameManager.GameState.LASTBULLETANIMATION) {
			if (gameObject.GetComponent<RagdollDisappearnce> ()) {
				gameObject.GetComponent<RagdollDisappearnce> ().enabled = true;
			}
			Invoke ("Kill", 1f);
		}

		// The static flag makes only the first hit during the last-bullet state spawn the camera
		// bullet at the MainPivotPoint object.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.LASTBULLETANIMATION && !ModeController.isLastBulletInProcess) {
			ModeController.isLastBulletInProcess = true;
			GameObject mainPivote = GameObject.FindWithTag ("MainPivotPoint");
			Instantiate (Resources.Load ("BulletWithCamera"), mainPivote.transform.position, mainPivote.transform.rotation);
		}
		else if (!ModeController.isLastBulletInProcess) {

			if (isDead) {
				SimpleHitScript.instance.BloodOnWater (hit_.point);
			} else if (Time.time > lasthitTime + 0.1f) {
				lasthitTime = Time.time;
				behaviourTree.SetVariableValue ("IsHit", true);
			}

			GameObject finalBlood = modeController.getBloodEffect (hit_.distance, hit_.point, true);
			if (finalBlood) {
				// The blood effect uses the enemy's rotation from before BulletHit ran, with the Y
				// angle negated.
				finalBlood.transform.rotation = Quaternion.Euler (originalRotation.eulerAngles.x, -originalRotation.eulerAngles.y, originalRotation.eulerAngles.z);
				finalBlood.transform.position = hit_.point;
			}
		}

	}

	/// <summary>
	/// Turns off every child capsule collider and the agent, then unfreezes the rigidbody and gives
	/// it gravity so the body falls.
	/// </summary>
	private void Kill () {
		CapsuleCollider[] capsuleColliders = gameObject.GetComponentsInChildren<CapsuleCollider> ();
		if (capsuleColliders != null) {
			for (int i = 0; i < capsuleColliders.Length; i++) {
				capsuleColliders [i].enabled = false;
			}
		}
		Agent.enabled = false;
		transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		transform.GetComponent<Rigidbody> ().useGravity = true;
	}

	public void WaitToKill () {
		Invoke ("Kill", 1f);

	}


	/// <summary>
	/// Bosses take at most 800 from a blast over 1000: 1500 becomes 800, while 900 stays 900.
	/// isExplosionHit stays set afterwards, and setDeadForce reads it.
	/// </summary>
	public override void HitByExplosion (float damage) {
		if (isBoss && damage > 1000) {
			damage = 800;
		}
		DISTANCE_BASE_GUN_DAMAGE = damage;
		gameObject.AddComponent <BulletHit> ();
		isExplosionHit = true;
		gameObject.GetComponent <BulletHit> ().execute (gameObject);

		if (isDead) {
			if (gameObject.GetComponent<RagdollDisappearnce> ()) {
				gameObject.GetComponent<RagdollDisappearnce> ().enabled = true;
			}
		}
		// An explosion during the last-bullet state returns the game to normal play and asks the
		// MissionManager to finish the mission.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.LASTBULLETANIMATION) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.GAMEPLAY);
			GameObject.Find ("MissionManager").GetComponent<MissionManager> ().waitBeforeCompleteMission ();
		}

	}

	/// <summary>
	/// After an explosion hit, each bone rigidbody gets mass 10 and an explosion force of 5000
	/// centred on itself, with radius 50 and a very large upward modifier.
	/// </summary>
	public void setDeadForce () {
		if (isExplosionHit) {
			for (int i = 0; i < boneTags.Length; i++) {
				boneTags [i].mass = 10;
				boneTags [i].AddExplosionForce (5000, boneTags [i].position, 50, 10000000);
			}
			int index = UnityEngine.Random.Range (0, 2);
			if (index == 0) {
			}
		} else if (isHeadShot) {

		}
	}

	public void ActiveBossParticleEffect () {
		if (bossparticleeffect) {
			Invoke ("WaitToActiveParticleEffect", 1f);
		}
	}

	private void WaitToActiveParticleEffect () {
		bossparticleeffect.SetActive (true);
	}

	/// <summary>
	/// Begins a strike that lands after attackWaitTime seconds unless DisableAttack is called
	/// first.
	/// </summary>
	public void Attack () {
		attackDisabled = false;
		Invoke ("StartAttack", attackWaitTime);
	}

	public void DisableAttack () {
		attackDisabled = true;
		dinoAnimator.SetBool ("IsInAttack", false);
	}

	void StartAttack () {
		// A strike is dropped if attacks were disabled, the game is over, the revive grace period
		// is active, or this is a story shark.
		if (attackDisabled || GameManager.isGameOver || isDisableIncaseOfRevive || isStoryShark) {
			return;
		}
		attackIndication ();
		PlayAttackSound ();
	}


	/// <summary>
	/// Damages the player's damage handler, at half damage in mission 1, or else messages the
	/// collider of the last bullet hit. It then counts the strike and shows a direction indicator
	/// on the HUD.
	/// </summary>
	void attackIndication () {
		vp_DamageHandler damageTarget = modeController.getDamageHandler ();
		if (damageTarget != null) {
			if (UserPrefs.currentMissionNo == 1) {
				damageTarget.Damage (new vp_DamageInfo ((damage / 2), transform, vp_DamageInfo.DamageType.Bullet));
			} else {
				damageTarget.Damage (new vp_DamageInfo ((damage), transform, vp_DamageInfo.DamageType.Bullet));
			}
		} else if (hit.collider) {
			// Uses the collider from the last bullet hit, once a bullet has struck.
			hit.collider.SendMessage ("Damage", (damage), SendMessageOptions.DontRequireReceiver);
		}

		count++;
		// count rises on every strike, so strikes 3, 6, 9 and so on also play the hit animation on
		// the object tagged DAN.
		if (count % 3 == 0)
			GameObject.FindGameObjectWithTag ("DAN").GetComponent<DanController> ().animateHit ();

		// The HUD shows where the strike came from: venom for enemies that spit it, a scratch for
		// the rest.
		float faceDirection = calculateAngleBtwPoints ();
		if (venomParticle) {
			SingeltonBase<MenuManager>.Instance.VenomIndication (faceDirection);
		} else {
			SingeltonBase<MenuManager>.Instance.bloodIndication (hitIndicatorType, faceDirection);
		}
	}

	/// <summary>
	/// Returns a signed angle in degrees between the player's forward and the direction from the
	/// player to this enemy. The sign comes from the dot product with up cross forward, the
	/// player's right. An enemy straight to the right gives 90, one to the left gives -90, and
	/// Mathf.Sign counts 0 as positive.
	/// </summary>
	private float calculateAngleBtwPoints () {
		Vector3 dirVec = transform.position - modeController.getActivePlayer ().transform.position;
		float angle = Vector3.Angle (dirVec, modeController.getActivePlayer ().transform.forward);
		Vector3 cross = Vector3.Cross (Vector3.up, modeController.getActivePlayer ().transform.forward);
		float sign = Mathf.Sign (Vector3.Dot (dirVec, cross));
		angle = angle * sign;
		return angle;
	}
	/// <summary>
	/// Strike counter used by attackIndication. It is never reset.
	/// </summary>
	int count;
	/// <summary>
	/// Clears the movement and attack booleans on the Animator before a dive, so that no earlier
	/// motion stays selected.
	/// </summary>
	public void resetAnimatorParameters () {
		dinoAnimator.SetBool ("isWalk", false);
		dinoAnimator.SetBool ("isIdle", false);
		dinoAnimator.SetBool ("isAttack", false);
		dinoAnimator.SetBool ("isRun", false);
		dinoAnimator.SetBool ("isDive", false);
	}

	/// <summary>
	/// Cuts the animator speed and the walk and run speeds to 20 percent, for example walk 5
	/// becomes 1 and run 10 becomes 2, and adds 3.3 seconds to the dive wait. The animator cut is
	/// applied to its current speed, so repeated calls compound until resetMotion sets it back to
	/// 1.
	/// </summary>
	public void slowMotion () {
		dinoAnimator.speed = PercentageReduction (dinoAnimator.speed);
		behaviourTree.SetVariableValue ("WalkSpeed", PercentageReduction (walkSpeed));
		behaviourTree.SetVariableValue ("RunningSpeed", PercentageReduction (runSpeed));
		behaviourTree.SetVariableValue ("DiveWaitTime", diveWaitTime + 3.3f);

	}

	public void resetMotion () {
		dinoAnimator.speed = 1f;
		behaviourTree.SetVariableValue ("WalkSpeed", walkSpeed);
		behaviourTree.SetVariableValue ("RunningSpeed", runSpeed);
		behaviourTree.SetVariableValue ("DiveWaitTime", diveWaitTime);
	}

	/// <summary>
	/// Returns 20 percent of the input. For example, 10 gives 10 - 8 = 2.
	/// </summary>
	private float PercentageReduction (float Speed) {
		return Speed - ((Speed * 80) / 100);
	}

	/// <summary>
	/// True when obj lies less than 60 degrees from the shark's forward, that is, inside a
	/// 120-degree cone ahead.
	/// </summary>
	bool angleCalculation (Transform shark, Transform obj) {
		Vector3 dirVec = obj.transform.position - shark.position;
		float angle = Vector3.Angle (dirVec, shark.transform.forward);
		if (angle < 60) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Dives only when the other transform is ahead within the cone. It hands the behavior tree a
	/// point 15 units ahead at height -10 and a surfacing point 30 units ahead at height 0. The
	/// agent stays off until doneDiving.
	/// </summary>
	public void Dive (Transform other) {
		if (isDiving) {
			return;
		}

		if (angleCalculation (this.gameObject.transform, other)) {
			Agent.enabled = false;
			isDiving = true;
			Vector3 divePoint = transform.position + transform.forward * 15;
			Vector3 diveUpPoint = transform.position + transform.forward * 30;
			divePoint = new Vector3 (divePoint.x, -10, divePoint.z);
			diveUpPoint = new Vector3 (diveUpPoint.x, 0, diveUpPoint.z);
			behaviourTree.SetVariableValue ("DiveSpeed", runSpeed);
			behaviourTree.SetVariableValue ("DivePoint", divePoint);
			behaviourTree.SetVariableValue ("isDive", true);
			behaviourTree.SetVariableValue ("DiveUpPoint", diveUpPoint);

		}
	}

	/// <summary>
	/// Same dive as Dive, but with no angle test and with the animator flags cleared first.
	/// </summary>
	public void WaitToDive () {
		if (isDiving) {
			return;
		}
		Agent.enabled = false;
		isDiving = true;
		Vector3 divePoint = transform.position + transform.forward * 15;
		Vector3 diveUpPoint = transform.position + transform.forward * 30;
		resetAnimatorParameters ();
		divePoint = new Vector3 (divePoint.x, -10, divePoint.z);
		diveUpPoint = new Vector3 (diveUpPoint.x, 0, diveUpPoint.z);
		behaviourTree.SetVariableValue ("DiveSpeed", runSpeed);
		behaviourTree.SetVariableValue ("DivePoint", divePoint);
		behaviourTree.SetVariableValue ("isDive", true);
		behaviourTree.SetVariableValue ("DiveUpPoint", diveUpPoint);
	}

	/// <summary>
	/// Staggers dives by index: i = 0 waits 2 seconds and i = 3 waits 2.6 seconds.
	/// </summary>
	public void DiveOnDeath (int i) {
		Invoke ("WaitToDive", 2f + (0.2f * i));
	}


	/// <summary>
	/// Reschedules itself first while alive, so the 15 to 24 second cycle continues even when this
	/// call bails out. It then aims 60 and 80 units ahead of the tagged target's facing. It skips
	/// the dive when the enemy is within 10 units of the target or when the surfacing point is over
	/// Land.
	/// </summary>
	public void DiveToAppear()
	{
		
		if (!isDead) {
			Invoke ("DiveToAppear", UnityEngine.Random.Range (15, 25));
		}

		if (isDiving ||isDead) {
			return;
		}

		Transform danTrans;
		if (isStoryShark) {
			if (GameObject.FindWithTag ("DAN_F_ANGLE_Story")) {
				danTrans = GameObject.FindWithTag ("DAN_F_ANGLE_Story").transform;
			} else {
				return;
			}
		} else {
			if (GameObject.FindWithTag ("DAN_F_ANGLE")) {
				danTrans = GameObject.FindWithTag ("DAN_F_ANGLE").transform;
			} else {
				return;
			}
		}
		float dist=Vector3.Distance (transform.position,danTrans.position);
		if(dist<10){
			return;
		}

		Vector3 divePoint = danTrans.position + danTrans.forward * 60;
		Vector3 diveUpPoint = danTrans.position + danTrans.forward * 80;
		bool surfacesOnLand = false;

		Debug.DrawRay (new Vector3 (diveUpPoint.x, 20, diveUpPoint.z), -transform.up * 100, Color.red, 10);

		RaycastHit hit;


		// Casts down 50 units from height 20 above the surfacing point to test the ground there.
		if (Physics.Raycast (new Vector3 (diveUpPoint.x, 20, diveUpPoint.z), -transform.up, out hit, 50)) {
			if (hit.transform.gameObject.CompareTag ("Land")) {
				surfacesOnLand = true;
			}
		}


		if (surfacesOnLand) {
			return;
		}

		isDiving = true;

		Agent.enabled = false;
		divePoint = new Vector3 (divePoint.x, -10, divePoint.z);
		diveUpPoint = new Vector3 (diveUpPoint.x, 0, diveUpPoint.z);
		// Surfacing dives run at three times run speed and re-arm attacks in the tree.
		behaviourTree.SetVariableValue ("DiveSpeed", runSpeed*3);
		behaviourTree.SetVariableValue ("IsAttackEnabled", true);
		behaviourTree.SetVariableValue ("IsInAttack", false);
		behaviourTree.SetVariableValue ("AttackWaitTime", AttackWaitTimeB);
		behaviourTree.SetVariableValue ("DivePoint", divePoint);
		behaviourTree.SetVariableValue ("isDive", true);
		behaviourTree.SetVariableValue ("DiveUpPoint", diveUpPoint);
	}

	/// <summary>
	/// Applies health.instantDeath. The isDead guard makes the death handling, including the kill
	/// count and the removal from the wave and the radar, happen only once even if this is called
	/// again.
	/// </summary>
	public void instantDeath () {
		health.instantDeath ();
		if (!isDead && health.health <= 0) {
			
			isDead = true;
			Agent.enabled = false;
			Agent.avoidancePriority = 0;
			CapsuleCollider[] capsuleColliders = gameObject.GetComponentsInChildren<CapsuleCollider> ();
			if (capsuleColliders != null) {
				for (int i = 0; i < capsuleColliders.Length; i++) {
					capsuleColliders [i].enabled = false;
				}
			}
			if (UserPrefs.isSoundEnabled)
				this.PlayDeathSound ();
			enemyWave.removeEnemy (gameObject);
			MissionManager.IncrimentTotalKills ();
			transform.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			transform.GetComponent<Rigidbody> ().isKinematic = false;
			transform.GetComponent<Rigidbody> ().useGravity = true;
			gameObject.tag = "Untagged";

			enemyWave.minimission.radarNew.RemoveEnemy(this.gameObject);

		}
	}


	public void showSplashParticle()
	{
		SimpleHitScript.instance.OnWaterHit (transform.position);
	}

	/// <summary>
	/// Returns control to the NavMeshAgent and clears isDiving, so a later dive can start.
	/// </summary>
	public void doneDiving () {
		Agent.enabled = true;
		isDiving = false;
	}
}
