using UnityEngine;
using TapjoyUnity;

public class TapjoyEventHandler : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Subscribes to connect results; both handlers only write to the log.
        Tapjoy.OnConnectSuccess += HandleConnectSuccess;
        Tapjoy.OnConnectFailure += HandleConnectFailure;
    }
 
    // Update is called once per frame
    void Update()
    {
 
    }
 
    public void HandleConnectSuccess()
    {
        Debug.Log("Tapjoy Connect Success");
    }
 
    public void HandleConnectFailure()
    {
        Debug.Log("Tapjoy Connect Failure");
    }
}
