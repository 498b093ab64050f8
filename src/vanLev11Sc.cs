/*
 * A van's trigger reactions: "move" starts the baby's spline, "Hook" pauses the van, and "baby"
 * pauses it after 0.25 s and ends the game 2 s later.
 */
using UnityEngine;

public class vanLev11Sc : MonoBehaviour {
    public GameObject baby;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "move")
        {
           baby.GetComponent<SWS.splineMove>().StartMove();
        }
        else if (other.tag == "baby")
        {
            Invoke("stop", 0.25f);

        }

        else if (other.tag == "Hook")
        {
            // This only pauses; a stop already scheduled by a "baby" contact still runs and ends
            // the game.
            gameObject.GetComponent<SWS.splineMove>().Pause(0);



        }

    }
    void stop()
    {
        gameObject.GetComponent<SWS.splineMove>().Pause(0);
        Invoke("fail", 2);



    }
    void fail()
    {
        GameManager.instance.GameOver();

    }
}
