using UnityEngine;

public class teacherSc : MonoBehaviour {
    public Animator teacherAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // The teacher falls half a second after the thief reaches her.
        if (other.tag == "chor")
        {
            Invoke("Fall",0.5f);


        }

    }
    void Fall()
    {
        teacherAnim.SetTrigger("fall");
    }
}
