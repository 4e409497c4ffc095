/*
 * Abstract base for objects that take damage from bullet raycasts or from explosions.
 */
using UnityEngine;

public abstract class HitController : MonoBehaviour {

    public abstract void HitByBullet(RaycastHit hit_, float damage, Ray ray_);
    public abstract void HitByExplosion(float damage);



}
