/*
 * A "stop"-tagged collider entering is deactivated and triggers GameManager's level completion.
 */
using UnityEngine;

public class Lev12Complete : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="stop")
        {
            other.gameObject.SetActive(false);
            GameManager.instance.LevelComplete();

        }
    }
}
