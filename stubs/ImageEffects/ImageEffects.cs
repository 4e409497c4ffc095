// Stand-in for the Standard Assets image effects and the AS_Bullet asset (not available here; nothing is
// drawn): the effects keep the values set and their enabled state.
using UnityEngine;

public class Fisheye : MonoBehaviour
{
    public float strengthX = 0.05f;
    public float strengthY = 0.05f;
}

public class GlowEffect : MonoBehaviour
{
    public float glowIntensity = 1.5f;
}

// AS_Bullet's bullet component; the game only names it as the type of SimpleHitScript.OnHit's argument.
public class AS_Bullet : MonoBehaviour { }
