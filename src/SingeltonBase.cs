/*
 * Lazily found or created singleton of T that outlives scene loads: Awake calls DontDestroyOnLoad,
 * then keeps the first instance and destroys duplicate GameObjects, and a created fallback uses
 * HideAndDontSave.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour 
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
					obj.hideFlags = HideFlags.HideAndDontSave;
					_instance = obj.AddComponent(typeof(T)) as T;
				}
			}
			return _instance;

		}
	}	
	
	public virtual void Awake()
    {
        DontDestroyOnLoad(gameObject);
		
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
