/*
 * A van's trigger reactions: "move" activates Hen, "Hook" pauses the van, and "baby" at once idles
 * and pauses every hen, then pauses this van after 1 s and ends the game 2 s after that.
 */
using UnityEngine;

public class vanSc : MonoBehaviour {
    public GameObject Hen;
    public GameObject[] hens;
    public Animator[] hensAnim;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "move")
        {
            Hen.SetActive(true);



        }
        else if (other.tag == "baby")
        {
            Invoke("stop", 1);
            for (int i = 0; i < hensAnim.Length; i++)
            {
                hensAnim[i].SetTrigger("idle");

            }
            for (int i = 0; i < hens.Length; i++)
            {
                hens[i].GetComponent<SWS.splineMove>().Pause(0);

            }

        }
        else if (other.tag == "Hook")
        {
            // A hook pause does not cancel a pending stop or fail, so a hook after a "baby"
            // contact still leads to game over.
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
