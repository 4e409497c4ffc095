/*
 * Aims and resolves shots from this camera. Update sets the field of view from the aiming state.
 * HitTarget casts a ray through the screen center, stores the hit point in
 * UserPrefs.hitRaycastPoint and reacts by the collider's tag. LastAnimationHit spawns blood at the
 * last body or head hit.
 */
using UnityEngine;

public class SoldierCameraCS : MonoBehaviour
{
    public GameObject bloodParticles; //blood particles
    RaycastHit hitTransformRef; // Cache for the transformation of the raycast that last hit 
    /// <summary>
    /// Static, so any script can toggle aiming; while it is true the field of view follows the
    /// current weapon's ZoomValue (25 for every shown weapon), otherwise it is 40.
    /// </summary>
    public static bool aim = false; //calling aim function


    void Start()
    {
    }

    void Update()
    {

        if (aim)
        {
            GetComponent<Camera>().fieldOfView = WeaponController.currentWeapon.ZoomValue;

        }
		else {
			GetComponent<Camera>().fieldOfView = 40f;
		}

	
    }


    public void HitTarget()
    {

        Ray ray = GetComponent<Camera>().ViewportPointToRay(new Vector3(.5f, .5f));//ray from screen center
        Debug.DrawRay(ray.origin, ray.direction * 100f, Color.yellow);
        RaycastHit hit; 

        if (Physics.Raycast(ray, out hit)) //detect hit
        {

            // Stored for every hit, whatever the tag, before the tag checks run.
            UserPrefs.hitRaycastPoint = hit.point;

            if (hit.collider.transform.tag == "Body")
            {
                hitTransformRef = hit;
                print("hitting");
                Instantiate(bloodParticles, hit.point, Quaternion.identity); // instaniate blood particles
                MissionManager.IncrimentTotalHits();
            }
            else if (hit.collider.transform.tag == "Head")
            {
                hitTransformRef = hit;
                print("Headshot");
                Instantiate(bloodParticles, hit.point, Quaternion.identity); // instaniate blood particles
                MissionManager.IncrimentTotalHits();
            }
            else if (hit.collider.transform.tag == "Explosion")
            {

            }
            else if (hit.collider.transform.tag == "ShootingTarget")
            {
                // Pushes along the fixed world axes (100, 0, 100), not along the ray; the hit
                // object must have a Rigidbody.
                hit.transform.gameObject.GetComponent<Rigidbody>().AddForce(100,0,100);

            }
        }
    }

    public void Shoot()
    {
        HitTarget();
    }

    public void LastAnimationHit()
    {
        // Uses the cached hit; before any Body or Head hit it is still the default RaycastHit.
        Instantiate(bloodParticles, hitTransformRef.point, Quaternion.identity);
    }


}
