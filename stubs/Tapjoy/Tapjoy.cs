// Stand-in for the Tapjoy SDK (not available here, and no network): Connect always fails, which it
// reports through OnConnectFailure like the SDK does.
using UnityEngine;

namespace TapjoyUnity
{
    public static class Tapjoy
    {
        public delegate void OnConnectSuccessHandler();
        public delegate void OnConnectFailureHandler();
#pragma warning disable CS0067 // never raised: there is no network to connect to
        public static event OnConnectSuccessHandler OnConnectSuccess;
#pragma warning restore CS0067
        public static event OnConnectFailureHandler OnConnectFailure;

        public static void Connect(string sdkKey = null)
        {
            Debug.Log("Tapjoy: Connect failed (no network)");
            OnConnectFailure?.Invoke();
        }
    }
}
