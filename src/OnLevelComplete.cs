/*
 * Deactivates OffThing five seconds after this component starts, via a delayed Invoke.
 */
using UnityEngine;

public class OnLevelComplete : MonoBehaviour {
    public GameObject OffThing;
	// Use this for initialization
	void Start () {
        Invoke("Off", 5f);

	}
    void Off()
    {
        OffThing.SetActive(false);
    }
}
