/*
 * Stops this car's spline movement while a collider tagged lady, chor or Finish is inside its
 * trigger, and resumes it when that collider leaves.
 */
using SWS;
using UnityEngine;

public class AiCarSc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag=="lady" || other.tag=="chor" || other.tag =="Finish")
        {
          
            gameObject.GetComponent<splineMove>().Pause(0);
           

        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "lady" || other.tag == "chor" || other.tag == "Finish")
        {
            // Exit checks the same three tags as enter, so every pause made on entry is lifted
            // here.
            gameObject.GetComponent<splineMove>().Resume();
        }
    }
}
