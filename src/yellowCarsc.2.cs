/*
 * Pauses this car's spline movement when a "baby"-tagged collider enters its trigger.
 */
using UnityEngine;

public class yellowCarsc : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "baby")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(0);



        }

    }
}
