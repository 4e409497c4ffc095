/*
 * After PutCarOnFire and a delay of timeToSetCareOnFire seconds, shows the fire object with the
 * rotation it had at Start, shows the burned car, hides this object's renderer and freezes its
 * rigidbody.
 */
using UnityEngine;

public class CarToFire : MonoBehaviour
{
    public float timeToSetCareOnFire;
    public GameObject fire;
    Quaternion rot;
    public GameObject BurnedCar;

    // Use this for initialization
    void Start()
    {
        rot = fire.transform.rotation;
    }
    public void PutCarOnFire()
    {
        Invoke("setCarOnFire", timeToSetCareOnFire);
    }

    void setCarOnFire()
    {
        fire.transform.rotation = rot;
        fire.SetActive(true);
        BurnedCar.SetActive(true);
        GetComponent<Renderer>().enabled = false;
        GetComponent<Rigidbody>().mass = 1000;
        GetComponent<Rigidbody>().isKinematic = true;
    }

    void Update()
    {

    }
}
