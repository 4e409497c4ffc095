/*
 * Marks the linked enemy visible or not as its renderer enters or leaves camera view; becoming
 * visible also drops the enemy from the mini mission radar.
 */
using UnityEngine;

public class ManageVisibilty : MonoBehaviour
{
	public EnemyController enemyController;

	void OnBecameInvisible()
	{
		
		enemyController.isVisible = false;		
	}
	
	void OnBecameVisible()
	{		
		enemyController.enemyWave.minimission.radarNew.RemoveEnemy(enemyController.gameObject);
		enemyController.isRegisterdInRadar = false;
		enemyController.isVisible = true;
	}	
}
