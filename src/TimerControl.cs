using UnityEngine;

/// <summary>
/// The mission timer's freeze flag for the time-freezer item; the briefing clears it when play
/// starts.
/// </summary>
public class TimerControl : MonoBehaviour {

	public static bool isTimeFroozen = false;
}
