/*
 * On Awake, turns on the level for the current mission number and turns off the others.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	void Awake () {
		for (int i = 0; i < Levels.Length; i++)
		{
			// Mission numbers count from one. For example, mission 2 activates Levels[1].
			if (UserPrefs.currentMissionNo - 1 == i)
			{
				Levels[i].SetActive(true);
			}
			else if (Levels[i] != null)
			{
				Levels[i].SetActive(false);
			}
		}
	}
}
