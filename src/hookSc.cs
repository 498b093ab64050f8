/*
 * Handles the hook striking something. A Finish-tagged target hides the chor and lady cubes and
 * pauses the target's spline, if it has one. Any other collider counts as a miss. Both paths then
 * clear the rope flags that rayCastRope and ropeControllSc read, and restore the rope scale saved
 * in Start.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class hookSc : MonoBehaviour {

    //Public Varible
    public Transform RopePivot;
    public Transform TempPivot;
    public Transform ropReset;
    
    /// <summary>
    /// Static, so every hookSc shares one miss tally, and Start zeroes it.
    /// </summary>
    public static int count;
   
    public Animator playerAnim;
    public GameObject chorcube;
    public GameObject ladyCube;

    // Use this for initialization
    void Start () {
        count = 0;
        TempPivot.localScale = RopePivot.localScale;
	}
	
	// Update is called once per frame
	void Update () {

        
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")  ///The Parte of the treigger arrrow head Heart the Murderer
        {
            chorcube.SetActive(false);
            ladyCube.SetActive(false);
            if(other.gameObject.GetComponent<splineMove>())
            {
                other.gameObject.GetComponent<splineMove>().Pause(0);
            }
            rayCastRope._isFire = false;
            playerAnim.SetBool("throw", false);
            rayCastRope.ropChk = false;
            RopePivot.localScale = TempPivot.localScale;
            ropeControllSc.chk = false;

        }
        else
        {
            count++;   ///The Player failed the murderers
            // GameOver is called only when the tally equals exactly 3. Later misses keep counting
            // without calling it again.
            if (count == 3)
            {
                GameManager.instance.GameOver();

            }
            rayCastRope._isFire = false;
            playerAnim.SetBool("throw", false);
            rayCastRope.ropChk = false;
            RopePivot.localScale = TempPivot.localScale;
            ropeControllSc.chk = false;
        }
    }
}
