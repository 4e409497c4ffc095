/*
 * Gives out one of a set of escape points at random, or null when the set is empty.
 */
using UnityEngine;

public class EscapeDestination : MonoBehaviour 
{
	public GameObject[]DestinationList;
	public bool isFinalEscapeDestination;
	public int noOfFiresBeforeRelocating=1;
	public GameObject getRandomDestination()
	{
		if(DestinationList.Length>0)
		{
			// The integer Random.Range excludes its upper bound, so every index is valid.
			int i=Random.Range(0,DestinationList.Length);
			return DestinationList[i];
		}
		return null;
	}
}
