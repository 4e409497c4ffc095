/*
 * Shows one gun at a time at the target position, spins it at 20 degrees per second about its up
 * axis, and moves to the next gun on each Space key release.
 */
using UnityEngine;

public class GunController : MonoBehaviour {


	public GameObject[] gunsList;
	public Transform target;
	int weaponId;
	// Use this for initialization
	void Start () {
		switchGun();
	}

	void switchGun()
	{


		for(int i=0;i<gunsList.Length;i++)
		{

			if(weaponId==i)
			{
				gunsList[i].SetActive(true);	
				gunsList[i].transform.position = target.position;
				targetToRotate = gunsList[i];

			}
			else
			{
				gunsList[i].SetActive(false);

			}


		}
	}

	public GameObject targetToRotate;
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Space))
		{
			weaponId++;
			// Wraps the index: with three guns, index 2 steps to 0.
			weaponId =weaponId%gunsList.Length;
			switchGun();
			


		}




		if(targetToRotate)
		{
			targetToRotate.transform.Rotate(Vector3.up * Time.deltaTime * 20);
		}

	}
}
