using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's radar (a child of the "Player" object). It lists the enemies that are out of
/// sight: an enemy is added once it is active, alive and not on screen, ManageVisibilty takes it
/// off when it comes into view, and EnemyController.instantDeath when it dies.
/// </summary>
public class RadarNew : MonoBehaviour {
	public List<GameObject> enemies = new List<GameObject>();

	void Update () {
		// FindObjectsOfType returns active enemies only, so a wave that has not started shows none.
		EnemyController[] enemyList = FindObjectsOfType (typeof(EnemyController)) as EnemyController[];
		for (int i = 0; i < enemyList.Length; i++) {
			EnemyController enemy = enemyList [i];
			if (!enemy.isDead && !enemy.isVisible && !enemy.isRegisterdInRadar) {
				enemy.isRegisterdInRadar = true;
				enemies.Add (enemy.gameObject);
			}
		}
		// Bodies destroyed with their wave leave the list too.
		enemies.RemoveAll (enemy => enemy == null);
	}

	public void RemoveEnemy (GameObject enemy) {
		enemies.Remove (enemy);
	}
}
