/*
 * Hides each lady-tagged collider it touches and counts it. On the first one, it plays the snatch
 * animation and halts its spline. After 3.5 s it turns toward chor and runs, and the purse is
 * hidden.
 */
using DG.Tweening;
using UnityEngine;

public class LadySc : MonoBehaviour {

    public int count;
    public Animator ChartaAnim;

    public Transform chor;
    public Vector3 tunAngle;
    public GameObject purse;
 
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "lady")
        {
            col.gameObject.SetActive(false);
            // The tally is kept on the coutSc component, not in this class's count field. Only a
            // tally of exactly 1 starts the snatch.
            gameObject.GetComponent<coutSc>().count += 1;
            Debug.Log("Count =" + gameObject.GetComponent<coutSc>().count);
            if (gameObject.GetComponent<coutSc>().count ==1)
            {
                ChartaAnim.SetBool("snatch", true);
                gameObject.GetComponent<SWS.splineMove>().Pause(0);
                 Invoke("run", 3.5f);
            }
           
        }
    }
    void run()
    {
        gameObject.transform.LookAt(chor);
        ChartaAnim.SetBool("snatch", false);
        // LookAt snaps the facing toward chor at once. A 1.5 s tween then turns it to the fixed
        // tunAngle.
        gameObject.transform.DORotate(tunAngle, 1.5f);
        ChartaAnim.SetBool("run", true);
        purse.SetActive(false);
    }
}
