/*
 * When a "lady"-tagged collider enters, chains three kidnapper animator triggers: "pick" at once,
 * "behosh" 0.5 s later, then "idle" one second after that, each step scheduling the next.
 */
using UnityEngine;

public class kidnapperSc : MonoBehaviour {
    public Animator kidnaperAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "lady")
        {
            kidnaperAnim.SetTrigger("pick");
            Invoke("Behosh", 0.5f);

        }

    }
    void Behosh()
    {
        kidnaperAnim.SetTrigger("behosh");
        Invoke("Idle",1);
    }
    void Idle()
    {
        kidnaperAnim.SetTrigger("idle");
    }
}
