using SWS;
using UnityEngine;

/// <summary>
/// Tag starts as "chor" so the hook is ignored until the murderer has reached the lady.
/// </summary>
public class murderer : MonoBehaviour {
    //Public Varible
    public Animator murdererAnim;
    public Animator ladyAnim;
    public GameObject shotSound; 
    // Use this for initialization
    void Start () {
        gameObject.tag = "chor";
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        /// Triger When Murder heat Lady
        if (other.tag=="lady")
        {
            // Switching to "Finish" makes the murderer a valid hook target and one that traffic
            // stops for.
            gameObject.tag = "Finish";
            // Pauses for 3 seconds, matching the run() delay below.
            gameObject.GetComponent<splineMove>().Pause(3);
            murdererAnim.SetTrigger("shoot");
            Invoke("run",3);
        }
        /// trigger When the hook head herat the murders
        else if (other.tag=="Hook")
        {
            // A hook hit before the shooting still has tag "chor" and does nothing.
            if (gameObject.tag=="chor")
            {
                return; 
            }
            gameObject.GetComponent<splineMove>().Pause(0);
            // A hook during the 3 s aim stops the shot and the escape.
            CancelInvoke("run");
            murdererAnim.SetTrigger("OnKnee");
            Invoke("LevelComplete", 3);
        }
        else if (other.tag=="over")
        {
            other.gameObject.SetActive(false);
           // Disabling the "over" trigger first keeps GameOver from firing again on a later
           // contact.
           GameManager.instance.GameOver();
        }
    }
    void run()
    {
        shotSound.SetActive(true);
        ladyAnim.SetTrigger("death");
        gameObject.GetComponent<splineMove>().Resume();
        // Speed is raised only after Resume, so the escape runs at 8.
        gameObject.GetComponent<splineMove>().speed =8;
        murdererAnim.SetTrigger("run");
    }
    void LevelComplete()
    {
        GameManager.instance.LevelComplete();
    }
}
