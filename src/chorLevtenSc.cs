/*
 * Runs a bag handover in three timed steps: a "Fire"-tagged collider, hidden on entry, pauses this
 * object's spline and idles thief and lady; 6 s later Receive plays both "take" animations and
 * moves the bag from lady to thief; 2 s after that next shows the fade image, resumes both cars
 * and hides both characters.
 */
using UnityEngine;

public class chorLevtenSc : MonoBehaviour {
    public GameObject lady;
    public GameObject chor;
    public GameObject yellowCar;
    public GameObject blackCar;
    public Animator ladyAnim;
    public Animator chorAnim;
    public GameObject chorBag;
    public GameObject LadyBag;
    public GameObject fadeImage;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Fire")
        {
            other.gameObject.SetActive(false);
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            chorAnim.SetTrigger("idle");
            ladyAnim.SetTrigger("idle");
            Invoke("Receive", 6);

        }

    }

    void Receive()
    {
        chorAnim.SetTrigger("take");
        ladyAnim.SetTrigger("take");
        chorBag.SetActive(true);
        LadyBag.SetActive(false);
        Invoke("next", 2);

    }
    void next()
    {
        fadeImage.SetActive(true);
        yellowCar.GetComponent<SWS.splineMove>().Resume();
        blackCar.GetComponent<SWS.splineMove>().Resume();
        lady.SetActive(false);
        chor.SetActive(false);
    }
}
