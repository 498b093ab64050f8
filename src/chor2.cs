/*
 * Keeps the bike paused until a "chor"-tagged collider enters, then swaps the running thief for
 * the one riding the bike.
 */
using UnityEngine;

public class chor2 : MonoBehaviour {

   public GameObject chorOnbike;
    public GameObject bike;
    public GameObject runChor;
	// Use this for initialization
	void Start () {
        bike.GetComponent<SWS.splineMove>().Pause(0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "chor")
        {
            // Retagged "Finish" with its BoxCollider on, the bike now sets off handlers here that
            // test for that tag.
            bike.tag = "Finish";
            Destroy(other.gameObject);
            bike.GetComponent<SWS.splineMove>().StartMove();
            bike.GetComponent<SWS.splineMove>().speed = 10;
            bike.GetComponent<BoxCollider>().enabled = true;
            
            // Deactivating this object means only the first such entry is handled.
            gameObject.SetActive(false);
            chorOnbike.SetActive(true);

        }

    }
}
