using UnityEngine;

/// <summary>
/// On the object tagged "NavigationManager": turns the arrow toward currentCheckPoint, the next
/// mini mission set by MiniMission, every frame while enabled.
/// </summary>
public class NavigationController : MonoBehaviour {
	public Transform currentCheckPoint;
	public Transform arrow;

	void Update () {
		if (currentCheckPoint) {
			// The arrow stays level and only turns around its vertical axis.
			arrow.LookAt (new Vector3 (currentCheckPoint.position.x, arrow.position.y, currentCheckPoint.position.z));
		}
	}
}
