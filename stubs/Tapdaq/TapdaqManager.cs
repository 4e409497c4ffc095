// Stand-in for the Tapdaq SDK's Unity manager (not available here, and no network): cross-promotion
// calls are logged; no ad ever loads, so the game's "loaded" flags stay false and images unchanged.
using UnityEngine;
using UnityEngine.UI;

public enum AdTypes { Overall, Category }

public enum AdSizes { Small, Large }

public class TapdaqManager : MonoBehaviour
{
    static TapdaqManager instance;

    // The scene's manager, or a new one when the scene has none.
    public static TapdaqManager Instance
    {
        get
        {
            if (!instance) instance = FindObjectOfType(typeof(TapdaqManager)) as TapdaqManager;
            if (!instance) instance = new GameObject("TapdaqManager").AddComponent<TapdaqManager>();
            return instance;
        }
    }

    public void CrosspromotionAction(string action) => Debug.Log("Tapdaq: CrosspromotionAction " + action);

    public void ShowCrossPromotion(int index, Image image, AdSizes size) =>
        Debug.Log("Tapdaq: ShowCrossPromotion " + index + " " + size + " (no ad loaded)");
}
