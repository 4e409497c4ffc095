/*
 * Base type that requires subclasses to implement success, failure and trigger-start handlers.
 */
using UnityEngine;

public abstract class TriggerSuccessFailureController : MonoBehaviour {


	public abstract void Success();
	public abstract void Failure();
	public abstract void TriggerStart();
}
