using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// While chk is set, stretches the rope 1000 units per second on local Z and shows the reset button
/// after 4 seconds.
/// </summary>
public class ropeControllSc : MonoBehaviour {

    //Public Varible
    public Transform rope;
  public static   bool chk;
    public static ropeControllSc Instance;
   public float count;
    public Animator resetBtn;
    // Use this for initialization
    void Start () {
        Instance = this;
        // A rope still flying when the last scene closed does not go on in this one.
        chk = false;
		
	}
	
	// Update is called once per frame
	void Update () {
        if (chk)
        {
          
            // rayCastRope sets count back to 0 at each throw.
            count += Time.deltaTime;
           Debug.Log("Reset Done"+count);
            if(count>=4)
            {
                Debug.Log("animaton working");
                resetBtn.SetTrigger("play");
            }
            rope.localScale += new Vector3(0, 0, 1000 * Time.deltaTime);
        }
	}
    public void ropeThrow()
    {
        chk = true;
        // Growth stops 6 seconds after ropeThrow unless a reset clears chk first.
        Invoke("OffFun", 6);
     
    }
    void OffFun()
    {
        chk = false;
    }

}
