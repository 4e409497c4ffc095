using UnityEngine;

/// <summary>
/// One tab of a ToggleTabsController. The tab controller only lists them.
/// </summary>
public class CustomToggleUI : MonoBehaviour {

}
