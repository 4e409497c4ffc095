/*
 * Base for enemy state behaviours that act on a given enemy.
 */
using UnityEngine;

public abstract class EnemyState : MonoBehaviour {
	public abstract void execute (GameObject enemy);

	public int getRandomNumber (float maxValue) {
		return (int)Mathf.Floor(Random.Range(1, maxValue + 1));
	}
}
