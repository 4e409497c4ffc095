// Stand-in for UFPS's player types (the asset isn't available here): the controller, the weapon
// settings the game adjusts, the inventory's item caps and the player event handler's camera messages.
using System.Collections.Generic;
using UnityEngine;

public class vp_FPController : MonoBehaviour
{
    public void SetPosition(Vector3 position) => transform.position = position;
}

// The game's modified UFPS weapon: isAutoAim is its own addition.
public class vp_FPWeapon : MonoBehaviour
{
    public bool isAutoAim;
}

public class vp_FPWeaponReloader : MonoBehaviour
{
    public float ReloadDuration = 0.5f;
}

// An inventory item type; a ScriptableObject asset in UFPS, looked up by its name.
public class vp_ItemType : Object { }

public class vp_UnitType : vp_ItemType { }

public class vp_Inventory : MonoBehaviour
{
    [System.Serializable]
    public class ItemCap
    {
        public vp_ItemType Type;
        public int Cap;
    }

    public List<ItemCap> m_ItemCapInstances = new List<ItemCap>();
}

public class vp_PlayerInventory : vp_Inventory { }

// A UFPS event. Nothing listens here (no UFPS camera to shake), so a send is logged and counted.
public class vp_Message<V>
{
    public delegate void Sender<T>(T value);
    public readonly string EventName;
    public int SendCount;
    public Sender<V> Send;

    public vp_Message(string name)
    {
        EventName = name;
        Send = value => { SendCount++; Debug.Log("vp_Message " + EventName + " sent " + value); };
    }
}

public class vp_FPPlayerEventHandler : MonoBehaviour
{
    public vp_Message<float> CameraBombShake = new vp_Message<float>("CameraBombShake");
    public vp_Message<float> CameraGroundStomp = new vp_Message<float>("CameraGroundStomp");
}
