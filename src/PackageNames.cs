using UnityEngine;

public class PackageNames : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The values follow declaration order, starting at 0 for PACKAGE1.
	/// </summary>
	public enum package
	{
		PACKAGE1,
		PACKAGE2,
		PACKAGE3,
		PACKAGE4,
	}
}
