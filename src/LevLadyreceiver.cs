using UnityEngine;

public class LevLadyreceiver : MonoBehaviour {
    public Animator ladyAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // A "Fire" marker stops the lady on her path and switches her to idle.
        if (other.tag == "Fire")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            ladyAnim.SetTrigger("idle");

        }

    }
}
