/*
 * Keeps one NavMesh obstacle enabled at a time and cycles through them. A divert request schedules
 * the next switch 1.8 seconds later, and further requests are ignored until that switch runs.
 */
using UnityEngine;

public class RootDiverter : MonoBehaviour {
	public NavMeshObstacle[] listObstacle;
	private int startIndex;
	private bool isChangingState;
	// Use this for initialization
	void Start () {
		switchState();
	}
	
	public void WaitToDivert()
	{
		if (!isChangingState)
		{
			isChangingState =true;
			Invoke("switchState",1.8f);
		}
	}

	private void switchState()
	{
		isChangingState = false;
		for (int i = 0; i< listObstacle.Length;i++)
		{
			if (startIndex == i)
			{
				listObstacle[startIndex].enabled =true;
			}
			else 
			{
				listObstacle[i].enabled = false;
			}
		}
		startIndex++;
		// Wraps to zero, so with three obstacles the enabled index goes 0, 1, 2, 0.
		startIndex %=listObstacle.Length;
	}
}
