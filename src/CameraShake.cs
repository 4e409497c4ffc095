using UnityEngine;

/// <summary>
/// Jitters the camera around its rest position while shakeDuration is positive.
/// </summary>
public class CameraShake : MonoBehaviour
{
	public Transform camTransform;

	// How long the object should shake for.
	public float shakeDuration;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	
	Vector3 originalPos;
	
	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		// The rest position is taken on enable, so moving the camera while the shake is enabled
		// gets undone.
		originalPos = camTransform.localPosition;
	}
	
	void Update()
	{
		if (shakeDuration > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			
			// A decreaseFactor of 2 makes a one-second shake last half a second.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}else {
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
