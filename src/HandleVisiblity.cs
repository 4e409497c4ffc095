/*
 * Turns the animator off while this object's renderer is outside every camera's view, and back on
 * when it is seen again.
 */
using UnityEngine;

public class HandleVisiblity : MonoBehaviour
{
    public Animator animator;
    void OnBecameInvisible()
    {
        Debug.Log("OnBecameInvisible ....................");
        animator.enabled = false;
    }

    void OnBecameVisible()
    {
        animator.enabled = true;
        Debug.Log("OnBecameVisible _________________.");
    }
}
