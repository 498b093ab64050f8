using SWS;
using UnityEngine;

public class ladySc : MonoBehaviour {

    // Public Varible  
    public Animator ladyAnim; 
  
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// A "stop" trigger is used once: it is disabled, then the lady idles and halts on her spline.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag =="stop")
        {
            other.gameObject.SetActive(false);
            ladyAnim.SetTrigger("idle");
            gameObject.GetComponent<splineMove>().Pause(0);
        }
    }
}
