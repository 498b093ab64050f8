/*
 * Completes the level as soon as a Hook-tagged collider enters this trigger.
 */
using UnityEngine;

public class tutoLevelComplete : MonoBehaviour {

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag =="Hook")
        {
            GameManager.instance.LevelComplete();
        }
    }
}
