/*
 * Runs one mini mission. Its enemy waves register and unregister here, and EnemyDestination points
 * add themselves to its lists. When the last wave of a non-boss mission leaves, it marks the mini
 * mission complete and moves both AreaControllers on to NextMissionID. It also hands enemies their
 * movement targets. It keeps short ring buffers of recent picks so the same spot is rarely given
 * twice in a row. Awake must create the lists before any wave or destination registers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MiniMission : MonoBehaviour 
{

	public const int PERCENTAGE_FOR_NON_TARGET = 75;


	public List<EnemyWave> enemyWaveList;
	public bool isEmpty;
	public bool isDialogue;
	public string Dialogue;
	public bool isBossMission;
	public AreaController areaController;
	public AreaController zombiesController;
	public bool showText;
	public string MiniMissionCompleteText;
	public int MissionID;
	public int NextMissionID;
	/// <summary>
	/// Filled by EnemyDestination through addDestinationPOs. Only index 0 is read, as a fallback.
	/// </summary>
	[HideInInspector]private List<GameObject> destinationPosList;
	[HideInInspector]private List<GameObject> enemyInVisiblePosList;

	public bool isToActiveOnTrigger;
	int lastDestPosition = 0;
	ModeController modeController;
	public float timeToEnable;
	private float time;
	private DoorManager doorManager;
	public int doorId = 1;
	public int[]autoOpenDoorsList  = null;
	public int opened = 0;
	public int remainingWaves;
    private int lastId = -1;
	/// <summary>
	/// Ring buffer of the last four destinations handed out. lastEnemyDestinationPosition is the
	/// next slot to write and wraps back to 0 after 3.
	/// </summary>
	private Transform[] PreviousEnemyDestinations = new Transform[4];
	int lastEnemyDestinationPosition;
	/// <summary>
	/// The same kind of ring buffer, with two slots, for invisible spawn positions.
	/// </summary>
	private Transform[] PreviousEnemyInvisible = new Transform[2];
	int lastEnemyInvisiblePosition;
	private Transform lastEnemyDestination;
	public static int LastHitPoints;
	public GameObject nextMissionDirection;
	public GameObject firstMissionDirection;
	[HideInInspector]public RadarNew radarNew;
	public GameObject holesForNextMiniMission;
	// Use this for initialization
	void Awake()
	{
		// Awake replaces any list set in the Inspector, so waves only count if they register after
		// this runs.
		enemyWaveList = new List<EnemyWave>();
		destinationPosList = new List<GameObject>();
		enemyInVisiblePosList= new List<GameObject>();

		if (!modeController) {
			modeController = FindObjectOfType(typeof(ModeController))as ModeController;
		}
		// The radar is taken from the children of the object tagged Player.
		radarNew= GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<RadarNew>();
		if (!doorManager )
		{
			doorManager = FindObjectOfType<DoorManager>();

		} lastEnemyDestination = this.transform;
	}

	// Use this for initialization
	void Start () {
		// Invoke delays the first wave by 0.01 s. It runs only if waves have registered and the
		// mission number is above 1.
		if (enemyWaveList.Count != 0 && UserPrefs.currentMissionNo > 1)
		{
			Invoke("startMovingZombies",0.01f);
		}
    }

	public void registerWave(EnemyWave enemWave){
		enemyWaveList.Add (enemWave);
	}

	/// <summary>
	/// Does the same completion steps as unregisterWave and also points the navigation controller
	/// at nextMissionDirection.
	/// </summary>
	private void openifEmptyMission()
	{
		MissionManager.isMiniMissionComplete  = true;
	
		// The ID is set before activeNextArea because that method reads currentMissionID.
		areaController.currentMissionID = NextMissionID;
		areaController.activeNextArea();
		zombiesController.currentMissionID = NextMissionID;
		zombiesController.activeNextArea ();
		if (nextMissionDirection) {
			areaController.navigationController.currentCheckPoint = nextMissionDirection.transform;
			areaController.navigationController.enabled = true;
		} 

	}

	void showNavigation()
	{
	}


	public void unregisterWave(EnemyWave enemWave){
		enemyWaveList.Remove (enemWave);
		// The alert fires when exactly one wave is left after a removal, for example when the
		// count drops from 2 to 1.
		if (enemyWaveList.Count == 1) {
			SingeltonBase<MenuManager>.Instance.showAlert ();		
		}
		
		// Boss missions only count down remainingWaves. Completion is not checked on this path.
		if (!isBossMission) {
			if(isMissionCleard()){
				if(showText){
					SingeltonBase<MenuManager>.Instance.showText (MiniMissionCompleteText);
					SingeltonBase<MenuManager>.Instance.HideInstructionLabelText(1);
				}
				MissionManager.isMiniMissionComplete  = true;

				areaController.currentMissionID = NextMissionID;
				areaController.activeNextArea();
				zombiesController.currentMissionID = NextMissionID;
				zombiesController.activeNextArea ();

				// The holes appear only when both a next-mission direction and a holes object are
				// set.
				if (nextMissionDirection && holesForNextMiniMission) {
					holesForNextMiniMission.SetActive(true);
				}
			}else{
				// The mission is not cleared, so the wave now at the front of the list is started.
				enemyWaveList [0].AcivateChunkOfZombies ();
				MissionManager.isMiniMissionComplete = false;
			}
		} else { 
			remainingWaves--;
		}
	}

	private void openDoor()
	{
		// A doorID of -1 means the front wave has no door to open.
		if(doorManager && enemyWaveList[0].doorID!=-1)
			doorManager.OpenDoor(enemyWaveList[0].doorID);	
	}

	public void CallZombieWaves_Boss()
	{
	}

	IEnumerator openDoor_BossLevel(int id)
	{
		doorManager.OpenDoor(id);
		// After the door opens, the coroutine waits the second wave's timeToOpenDoor. Nothing runs
		// after the wait.
		yield return new WaitForSeconds(enemyWaveList[1].timeToOpenDoor);
	}
	
	
	/// <summary>
	/// The mini mission counts as cleared only when no registered waves remain.
	/// </summary>
	public bool isMissionCleard(){
		if (enemyWaveList.Count > 0) {
			return false;
		}
		return true;
	}

	public void OnTriggerEnterByController(Collider  other){
		if (other.gameObject.CompareTag("Player")) {
			isToActiveOnTrigger = false;
		}
	}

	public void OnTriggerEnterByZombiesController(Collider  other){
		if (other.gameObject.CompareTag("Player")) {

		}
	}

	public void startMovingZombies(){
		enemyWaveList[0].AcivateChunkOfZombies();
	}


	public void addDestinationPOs(GameObject pos){
		destinationPosList.Add (pos);
	}
	public void addInVisiblePos(GameObject pos){
		enemyInVisiblePosList.Add(pos);
	}
	public bool isItPreviousDestination(Transform destination){
		
		// Empty slots hold null, and Equals against null is false, so unused slots never match.
		for(int i=0;i<PreviousEnemyDestinations.Length;i++){
			if(destination.Equals(PreviousEnemyDestinations[i])){	
				return true;
			}
		}
		return false;
	}

	public bool isInlineofSightofPlayer(Transform destination)
	{
		// LookAt turns the destination object itself to face the player, which changes its
		// rotation.
		destination.LookAt(modeController.getActivePlayer().transform);
		RaycastHit hit;
		// Returns true only if the first collider on the line from the point to the player belongs
		// to the player.
		if( Physics.Linecast(destination.position,modeController.getActivePlayer().transform.position, out hit )   && hit.collider.gameObject.CompareTag("Player")){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the first listed position that is more than 50 units from the player and not among
	/// the last two picks. If none qualifies, index stays 0 and the first position is returned.
	/// </summary>
	public Transform getFarthestInvisiblePosition()
	{
		int index=0;
		for (int i = 0; i < enemyInVisiblePosList.Count; i++)
		{
			float dist = Vector3.Distance(enemyInVisiblePosList[i].transform.position, 
				modeController.getActivePlayer().transform.position);
			if (dist > 50f && !isItPreviousInvisiblePosition(enemyInVisiblePosList[i].transform))
			{
				index = i;
				break;
			}
		}
		// The pick is stored in the ring buffer. For example, a write at slot 1 moves the next
		// write to (1+1)%2 = 0.
		PreviousEnemyInvisible[lastEnemyInvisiblePosition] = enemyInVisiblePosList[index].transform;
		lastEnemyInvisiblePosition++;
		lastEnemyInvisiblePosition = lastEnemyInvisiblePosition % PreviousEnemyInvisible.Length;
		return enemyInVisiblePosList[index].transform;
	}

	public bool isItPreviousInvisiblePosition(Transform destination){
		
		for(int i=0;i<PreviousEnemyInvisible.Length;i++){
			if(destination.Equals(PreviousEnemyInvisible[i])){	
				Debug.Log("isItPreviousInvisiblePosition True......");
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Collects EnemyDestination points on layer 2 that lie within 80 units but at least 10 units
	/// from the enemy. It picks one at random, avoiding the last four picks. The fallback results
	/// are returned without being recorded.
	/// </summary>
	public Transform getEnemyDestination(EnemyController enemyController){
		int index=0;
		List<GameObject> defLst = new List<GameObject> ();
		// 1 << 2 is 4, a mask that selects only physics layer 2.
		int m_Mask = 1 << 2; // use this for Destination
		Collider[] hitColliders = Physics.OverlapSphere  (enemyController.gameObject.transform.position, 80f,m_Mask);
		float minDistance = 10;
		for (int i = 0; i < hitColliders.Length; i++) {
			if(hitColliders[i].gameObject.GetComponent<EnemyDestination>() ){
				float dist = Vector3.Distance( hitColliders[i].gameObject.transform.position , enemyController.gameObject.transform.position);
				if(dist>=minDistance){
					defLst.Add(hitColliders[i].gameObject);
				}
			} 
		}
		
		// Fallback order: the first point within 160 units and at least 10 away, then any point
		// within 160 units, then destinationPosList[0].
		if (defLst.Count <= 0) {
			// if we cannot found destiantion within range then extend range
			Collider[] hitCollidersMore = Physics.OverlapSphere (enemyController.gameObject.transform.position, 160f, m_Mask);
			for (int i = 0; i < hitCollidersMore.Length; i++) {
				if(hitCollidersMore[i].gameObject.GetComponent<EnemyDestination>() ){
					float dist = Vector3.Distance( hitCollidersMore[i].gameObject.transform.position , enemyController.gameObject.transform.position);
					if(dist>=minDistance){
						return hitCollidersMore[i].transform;
					}
				}
			}
			// :( we cannot found that also then send random one in the list
			for (int i = 0; i < hitCollidersMore.Length; i++) {
				if(hitCollidersMore[i].gameObject.GetComponent<EnemyDestination>() ){
						return hitCollidersMore[i].transform;
				}
			}
			// :( still we cannot found that also then send first one in the list
			return destinationPosList[0].transform;
		} 
		// Makes Count*2-1 random tries. For example, 3 candidates give 5 tries. If every try hits
		// a recent pick, index stays 0.
		for(int j=1;j<defLst.Count*2;j++){
			int rand = Random.Range(0,defLst.Count);
			if(!isItPreviousDestination(defLst[rand].transform)){
				index=rand;
				break;
			}
		}
		
		PreviousEnemyDestinations[lastEnemyDestinationPosition] = defLst[index].transform;
		lastEnemyDestinationPosition++;
		// Wraps the write slot over the four-entry buffer, so after slot 3 the next write goes to
		// slot 0.
		lastEnemyDestinationPosition = lastEnemyDestinationPosition % PreviousEnemyDestinations.Length;
		return defLst [index].transform;
	}	
}
