/*
 * Ends the game via GameManager when a "Finish"-tagged collider enters this trigger.
 */
using UnityEngine;

public class gamoverLev3 : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            GameManager.instance.GameOver();

        }
    }
}
