/*
 * Per-scene singleton: Instance returns the cached T, otherwise finds one in the scene, otherwise
 * creates a hidden object carrying T. Awake keeps the first instance and destroys the GameObjects
 * of later duplicates.
 */
using UnityEngine;


public class SingeltoBaseDestroy <T> : MonoBehaviour 
	where T: Component
{
	static T _instance;
	
	public static T Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(T)) as T;
				if(_instance == null)
				{
					GameObject obj= new GameObject();
					// The fallback object is hidden from the hierarchy and goes with its scene.
					obj.hideFlags = HideFlags.HideInHierarchy;
					_instance = obj.AddComponent(typeof(T)) as T;					
				}
			}
			return _instance;

		}
	}	
	
	public virtual void Awake()
    {       
        if(_instance == null)
        {
            _instance = this as T;
		}
        else
        {
            Destroy(gameObject);
        }
    }
	
}
