// Stand-in for UFPS's weapon shooter (the asset isn't available here). TryFire is the entry the game's
// fire button uses: at most one shot per ProjectileFiringRate seconds, a ray straight ahead from the
// player's camera, and a hit handed to HitController.HitByBullet on the hit object's root. HitController
// is the game's own class, so it is found by name through reflection.
using System;
using UnityEngine;

public class vp_FPWeaponShooter : MonoBehaviour
{
    public float ProjectileFiringRate = 1f;
    public float ProjectileSpread;   // kept, not applied: shots go straight ahead
    public float Damage = 1f;
    public int ShotsFired;
    float nextFireTime = float.NegativeInfinity;

    public bool TryFire()
    {
        if (!isActiveAndEnabled || Time.time < nextFireTime) return false;
        nextFireTime = Time.time + ProjectileFiringRate;
        ShotsFired++;
        Camera cam = transform.root.GetComponentInChildren<Camera>() ?? Camera.main;
        Transform from = cam != null ? cam.transform : transform;
        Ray ray = new Ray(from.position, from.forward);
        if (!Physics.Raycast(ray, out RaycastHit hit)) return true;
        Type hitController = HitControllerType();
        Component target = hitController == null ? null : hit.transform.root.GetComponent(hitController);
        if (target != null)  // a delegate, so the override runs and its exceptions pass through unwrapped
            ((Action<RaycastHit, float, Ray>)Delegate.CreateDelegate(typeof(Action<RaycastHit, float, Ray>), target, "HitByBullet"))(hit, Damage, ray);
        return true;
    }

    // The game's abstract HitController (EnemyController derives from it), from whichever assembly has it.
    static Type hitControllerType;
    static Type HitControllerType()
    {
        if (hitControllerType == null)
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if ((hitControllerType = a.GetType("HitController")) != null) break;
        return hitControllerType;
    }
}
