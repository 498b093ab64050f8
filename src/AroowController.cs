/*
 * Moves Arrow along its local up axis at speed units per second each frame, reversing direction
 * when this object's trigger meets "up" or "down" markers.
 */
using UnityEngine;

public class AroowController : MonoBehaviour {
	public bool chk1;
	public bool chk2;
	public GameObject Arrow;
	public float speed;
	// Use this for initialization
	void Start () {
		chk1 = true;
		chk2 = true;

	}
	
	void Update () {
        // Within this class chk1 is only ever set true, so chk2 alone picks the direction: true
        // moves up, false moves down.
        if (chk1 && chk2)
        {
            Arrow.transform.Translate(Vector3.up * speed * Time.deltaTime);
        }
        else
        {
            Arrow.transform.Translate(Vector3.up * -speed * Time.deltaTime);
        }

       
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "up")
        {
            // The "up" marker turns travel downward and the "down" marker turns it back, so the
            // arrow bounces between them.
            chk2 = false;
        }
        else if(col.tag == "down" )
        {
            chk2 = true; 
        }
    }

}
