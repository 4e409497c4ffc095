using UnityEngine;

public class BulletShell : MonoBehaviour {
	public float speed;
	public GameObject bulletShell;
	// Use this for initialization
	void Start () {
		// Start replaces any inspector value with 130.
		speed = 130;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Bullet () {
		// Each call ejects a new shell turned 90° about Y and pushed along this object's forward.
		Transform bullet =	Instantiate(bulletShell.transform,transform.position,Quaternion.Euler(0f, 90f, 0f)) as Transform;
		bullet.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * speed);
	}
}
