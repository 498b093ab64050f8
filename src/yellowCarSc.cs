/*
 * A "stop" marker pauses this car, shows the fade image, thief and lady and retags the car
 * "Finish"; a "Hook" hit completes the level and an "over" collider ends the game.
 */
using UnityEngine;

public class yellowCarSc : MonoBehaviour {
    public GameObject chor;
    public GameObject lady;
    public GameObject fadeImage;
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
            fadeImage.SetActive(true);
            chor.SetActive(true);
            lady.SetActive(true);
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            // With this tag the car now sets off handlers such as ladyStopSec and gamoverLev3 that
            // test for "Finish".
            gameObject.tag = "Finish";
        }
        else if (other.tag == "Hook")
        {
            GameManager.instance.LevelComplete();

        }
        else if (other.tag == "over")
        {

           GameManager.instance.GameOver();
        }

    }
}
