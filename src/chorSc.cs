/*
 * Moves a thief through snatch, escape and capture: a "stop" marker starts the snatch and a
 * delayed run, and a "Hook" hit while he is tagged "Finish" stops him and activates the police
 * car.
 */
using UnityEngine;

public class chorSc : MonoBehaviour {

    public int count;
    public Animator ChartaAnim;

    bool escaping ;
    public GameObject policeCar;
    public GameObject purse;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "stop")
        {
            // Increments the count kept on this object's coutSc component, which throws if that
            // component is absent.
            gameObject.GetComponent<coutSc>().count = gameObject.GetComponent<coutSc>().count + 1;
            col.gameObject.SetActive(false);


            ChartaAnim.SetBool("snatch", true);
            gameObject.GetComponent<SWS.splineMove>().Pause(3);
            escaping = true;
            // If a hook hits within these 3.5 s, escaping becomes false and run sets speed 0
            // instead of 7, yet still shows the purse and starts the run animation.
            Invoke("run",3.5f);
        }
        else if (col.tag == "Hook" && gameObject.tag == "Finish")
        {
                policeCar.SetActive(true);
                Debug.Log("Hook Attack");
                ChartaAnim.SetTrigger("idle");

                gameObject.GetComponent<SWS.splineMove>().Pause(0);
                escaping = false;

        }

    }

    void run() {
        if (escaping)
        {
            gameObject.GetComponent<SWS.splineMove>().speed = 7;
            
        }
        else if(!escaping)
        {
            gameObject.GetComponent<SWS.splineMove>().speed = 0;
            
        }
        purse.SetActive(true);
        ChartaAnim.SetBool("run",true);
        
    }
}
