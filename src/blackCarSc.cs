using UnityEngine;

public class blackCarSc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "stop")
        {
            // The marker is hidden so it cannot trigger again, then the car pauses.
            other.gameObject.SetActive(false);
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
        }

    }
}
