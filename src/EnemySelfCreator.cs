/*
 * Spawns one enemy at this marker when the scene starts. It hides the marker's renderer,
 * instantiates the prefab named by PrefabName from Resources at the marker's position and
 * rotation, sizes it, adds it to the wave and hands it the damage type, health tier and wave. Name
 * sets the spawned controller's name, while PrefabName picks the asset and the scale rule.
 */
using UnityEngine;

public class EnemySelfCreator : MonoBehaviour {
	private float position;
	public EnemyEnums.Name Name;
	public EnemyEnums.Size size;
	public EnemyEnums.Health health;
	public EnemyEnums.Damage damage;
	public EnemyEnums.Name PrefabName;
	public EnemyWave enemyWave;
	EnemyController enemyController;
	
	private void Start () {

		if (GetComponent<Renderer>()) { 
			GetComponent<Renderer>().enabled = false;
		}
		spawn();
	}

	/// <summary>
	/// Returns null when no position object is given.
	/// </summary>
	public GameObject instantiateEnemy ( GameObject Position, EnemyEnums.Name pEnemyName ) {
		if (!Position) {
			return null;
		}
		// The enum member's text is used as the asset name, so each PrefabName value needs a
		// prefab with the same name under a Resources folder.
		GameObject enemy = (GameObject)Instantiate(Resources.Load (PrefabName.ToString()), Position.transform.position, Position.transform.rotation);
		enemyController = enemy.GetComponent<EnemyController>();
		enemy.GetComponent<EnemyController>().name = pEnemyName;
		return enemy;
	}

	private void spawn () {
		GameObject enemy = instantiateEnemy( gameObject, Name );
		enemyController = enemy.GetComponent<EnemyController>();
		setSize(enemy);
		enemyWave.addEnemy(enemy);
		enemyController.DamageType = damage;
		enemyController.healthType = health;
		enemyController.enemyWave = enemyWave;
	}

	//resizing the enemy
	private void setSize ( GameObject enemy ) {
		// Size sets both scale and attack distance: BIG 18, MEDIUM 12, anything else 8.
		// HAMMER_HEAD_SHARK and HOOK have their own scales for each size; other prefabs get 2.5,
		// 1.3 or 1.
		if (this.size == EnemyEnums.Size.BIG) {

			if(this.PrefabName==EnemyEnums.Name.HAMMER_HEAD_SHARK){
				enemy.transform.localScale = new Vector3(1.6f, 1.6f , 1.6f);
			}else if(this.PrefabName==EnemyEnums.Name.HOOK){
				enemy.transform.localScale = new Vector3(0.47f, 0.47f , 0.47f);
			}else{
				enemy.transform.localScale = new Vector3(2.5f, 2.5f , 2.5f);	
			}
			enemyController.EnemyAttackDistance = 18f;
		} else if (this.size == EnemyEnums.Size.MEDIUM) {

			if(this.PrefabName==EnemyEnums.Name.HAMMER_HEAD_SHARK){
				enemy.transform.localScale = new Vector3(0.8f, 0.8f , 0.8f);
			}else if(this.PrefabName==EnemyEnums.Name.HOOK){
				enemy.transform.localScale = new Vector3(0.243f, 0.243f , 0.243f);
			}else{
				enemy.transform.localScale = new Vector3(1.3f, 1.3f , 1.3f);	
			}

			enemyController.EnemyAttackDistance = 12f;
		} else {
			if(this.PrefabName==EnemyEnums.Name.HAMMER_HEAD_SHARK){
				enemy.transform.localScale = new Vector3(0.6f, 0.6f , 0.6f);
			}else if(this.PrefabName==EnemyEnums.Name.HOOK){
				enemy.transform.localScale = new Vector3(0.14f, 0.14f , 0.14f);
			}else{
				enemy.transform.localScale = new Vector3(1f, 1f , 1f);	
			}
			enemyController.EnemyAttackDistance = 8f;
		}
	}
}
