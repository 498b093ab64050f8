/*
 * ResetRope puts the rope back to idle. It stops the button animation, clears the fire and aim
 * flags, ends the throw animation and restores the rope scale saved in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ropReset : MonoBehaviour {
    public GameObject ropImage;
    public Transform TempPivot;
    public Transform RopePivot;
    public Animator playerAnim;
    public static ropReset instance;
    public Animator btnAnim;
	// Use this for initialization
	void Start () {
        instance = this;
        TempPivot.localScale = RopePivot.localScale;
       
		
	}
	
	// Update is called once per frame
	void Update () {

		
	}
    public void ResetRope()
    {
       

        {
            btnAnim.SetTrigger("stop");
            rayCastRope._isFire = false;
            playerAnim.SetBool("throw", false);
            rayCastRope.ropChk = false;
            RopePivot.localScale = TempPivot.localScale;
            ropeControllSc.chk = false;

        }
    }
    

}
