/*
 * On a "Hook" hit, hides car1, car2 and itself and ends the game; a "stop" marker only calls Pause
 * with 2 on its spline movement.
 */
using UnityEngine;

public class purpleCar : MonoBehaviour {
    public GameObject car1;
    public GameObject car2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook")
        {
            car1.SetActive(false);
            car2.SetActive(false);
            GameManager.instance.GameOver();
            gameObject.SetActive(false);
        }
        else if (other.tag == "stop")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(2);
        }

    }
}
