/*
 * Handles trigger tags for a trolley on a spline: "move" starts the mother walking, "Finish"
 * pauses both and plays the mother's "yiel" animation and sound, and "stop" pauses the trolley and
 * completes the level after 3 s.
 */
using UnityEngine;

public class babyTrollySc : MonoBehaviour {

    public GameObject mother;
    public Animator motheranim;
    public GameObject yielsound;


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "stop")
        {
            // Hiding the marker keeps it from triggering again.
            other.gameObject.SetActive(false);
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            Invoke("complete", 3);
         

        }
        else if (other.tag == "Finish")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            mother.GetComponent<SWS.splineMove>().Pause(0);
            motheranim.SetTrigger("yiel");
            yielsound.SetActive(true);

        }

        else if (other.tag == "move")
        {
            mother.GetComponent<SWS.splineMove>().StartMove();
        }

    }
    void complete()
    {
        GameManager.instance.LevelComplete();

    }
}
