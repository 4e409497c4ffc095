using UnityEngine;

/// <summary>
/// The main menu's missions screen; its level buttons show the lock and the selection.
/// </summary>
public class MissionsController : MonoBehaviour {

	/// <summary>
	/// Shows the current lock and selection on every level button, e.g. after a new selection.
	/// </summary>
	public void refreshContents () {
		foreach (LevelSelectionMenuListnerNew level in GetComponentsInChildren<LevelSelectionMenuListnerNew> ()) {
			level.RefreshStatus ();
		}
	}
}
