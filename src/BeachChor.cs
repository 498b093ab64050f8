/*
 * A "lady"-tagged collider makes the thief's animator snatch and shows the purse; a "Hook"-tagged
 * collider sends him to idle and activates the police object.
 */
using UnityEngine;

public class BeachChor : MonoBehaviour {
    public Animator chorAnim;
    public GameObject purse;
    public GameObject police;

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
            chorAnim.SetBool("snatch", true);
            purse.SetActive(true);
            // Off clears the snatch bool 0.25 s later, so the flag is only a short pulse.
            Invoke("Off", 0.25f);

        }
        else if (other.tag == "Hook")
        {
            chorAnim.SetTrigger("idle");
            police.SetActive(true);




        }

    }
    void Off()
    {
        chorAnim.SetBool("snatch", false);

    }
}
