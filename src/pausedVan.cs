using UnityEngine;

public class pausedVan : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // The hook stops this van only after vanStop has set hookChk.
        if (other.tag == "Hook" && vanStop.hookChk)
        {
            gameObject.GetComponent<SWS.splineMove>().Stop();



        }

    }
}
