/*
 * Holds a sub-screen name value on this object, set in the inspector.
 */
using UnityEngine;

public class SubMenuInfo : MonoBehaviour
{
    public MainMManager.SUB_SCREEN_NAMES screenName;
}
