/*
 * A "baby"-tagged collider entering pauses this mother's spline movement and sets her animator to
 * idle.
 */
using UnityEngine;

public class motherSc : MonoBehaviour {

    public Animator motheAnim;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "baby")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            motheAnim.SetTrigger("idle");
        }

    }
}
