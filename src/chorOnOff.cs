using UnityEngine;

public class chorOnOff : MonoBehaviour {
    public GameObject chorBike;
    public GameObject chorAlive;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Police contact swaps the bike rider for the standing thief.
        if (other.tag == "police")
        {
            chorBike.SetActive(false);
            chorAlive.SetActive(true);



        }

    }
}
