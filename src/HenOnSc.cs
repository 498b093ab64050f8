/*
 * Activates nextHen 1.5 seconds after this component starts.
 */
using UnityEngine;

public class HenOnSc : MonoBehaviour {
    public GameObject nextHen;
	// Use this for initialization
	void Start () {
        Invoke("On",1.5f);
	}
    void On()
    {
        nextHen.SetActive(true);
    }
}
