using UnityEngine;

public class chorKneedownSc : MonoBehaviour {
    public GameObject kidnapper;
    public GameObject teacher;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Police arrival shows the kidnapper and teacher, which start inactive.
        if (other.tag == "police")
        {
            kidnapper.SetActive(true);
            teacher.SetActive(true);
            
            
        }

    }
}
