/*
 * When a police-tagged collider enters this trigger, it shows the fade image and the police
 * character. It then swaps the game camera for the police camera and fires OnKnee on the chor
 * animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class carComming : MonoBehaviour {
    // Public Varible
    public GameObject policeCharactor;
    public Animator chorAnimator;
    public Image fadeImage;
    public GameObject GameCam;
    public GameObject PoliceCam;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "police")
        {
            fadeImage.gameObject.SetActive(true);
            policeCharactor.SetActive(true);
            GameCam.SetActive(false);
            PoliceCam.SetActive(true);
           
            chorAnimator.SetTrigger("OnKnee");
        }
    }
}
