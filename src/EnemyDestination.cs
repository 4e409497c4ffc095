/*
 * Marks a point that enemies can move to. On Awake it hides its renderer and adds itself to the
 * nearest MiniMission above it in the hierarchy, unless it is a diversion point.
 */
using UnityEngine;

public class EnemyDestination : MonoBehaviour
{
	public bool  isItForDivertion;
	public GameObject divertDestination;
	public Transform hitDestination;
	public enum DestinationType{INVISIBLE = 0,VISIBLE_DESTINATION = 1}
	public DestinationType  destinationType;
	// Use this for initialization
	void Awake ()
	{
	
		if(this.GetComponent<Renderer>())
		this.GetComponent<Renderer>().enabled = false;

		//registering destination points in current Miniission
		if (isItForDivertion) {
			// Diversion points stay out of both MiniMission lists, so getFarthestInvisiblePosition
			// never returns them.
			return;
		}
		if (destinationType == DestinationType.INVISIBLE) {
			// INVISIBLE points go to the list that getFarthestInvisiblePosition reads.
			this.gameObject.GetComponentInParent<MiniMission> ().addInVisiblePos (this.gameObject);
		} else {
			// Visible points go to destinationPosList, whose first entry is getEnemyDestination's
			// last fallback.
			this.gameObject.GetComponentInParent<MiniMission> ().addDestinationPOs (this.gameObject);
		}
	}
}
