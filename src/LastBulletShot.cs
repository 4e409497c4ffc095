using UnityEngine;

/// <summary>
/// script that runs when last bullet is fired
/// </summary>
public class LastBulletShot : MonoBehaviour {


    public GameObject bulletShellWithCamera; // bullet that used to move camera

	void Start () {

	}
	
	void Update () {
	
	}

    /// <summary>
    /// Function will be called by an animation while shooting last shot
    /// </summary>
    public void BulletAnimation()
    {

       Instantiate(bulletShellWithCamera.transform, transform.position, transform.rotation);
    }

}
