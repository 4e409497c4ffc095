/*
 * Exposes itself through a static instance set in Awake and spawns pooled effects. These are a
 * particle at a raycast hit, a splash on water, and blood on water, each fetched by its prefab's
 * name and moved to the point.
 */
using UnityEngine;

public class SimpleHitScript : MonoBehaviour {

	public GameObject ParticleHit;
	public GameObject WaterSplash;
	public GameObject WaterBloodEffect;
	public static SimpleHitScript instance;
	void Awake() {
		instance = this;
	}
	
	public void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		GameObject go = ObjectPoolNew.instance.GetObjectForType(ParticleHit.name,false,hit.point);
		go.transform.position = hit.point;
		
	}

	public void OnWaterHit (Vector3 point)
	{
		GameObject go = ObjectPoolNew.instance.GetObjectForType(WaterSplash.name,false,point);
		go.transform.position = point;
	}

	public void BloodOnWater(Vector3 point)
	{
		GameObject go = ObjectPoolNew.instance.GetObjectForType(WaterBloodEffect.name,false,point);
		go.transform.position = point;
	}
}
