/*
 * Reads the first touch on each physics step and, when armed, casts a ray from the main camera. A
 * valid hit starts a throw: it sets _isFire and ropChk, zooms the camera, plays the throw
 * animation and stores the hit as the target. After 1.2 s, ropeControllSc is told to grow the
 * rope.
 */
using ControlFreak2;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class rayCastRope : MonoBehaviour
{

    public Transform Rope;
    public static bool ropChk;
    /// <summary>
    /// A touch is tested only while this is true. Each tested touch clears it, even a miss or an
    /// ignored hit, so each arming allows one attempt.
    /// </summary>
    public static bool raycastChk;
    public static bool _isFire;
    public Transform temp;
    public GameObject obj;
    public Camera ManiCam;
    public float coutL;
    public float countR;
    public Animator playerAnim;
    public Image rayImage;
    Touch touch;
    // Use this for initialization
    void Start()
    {
        // A rope still aimed when the last scene closed does not go on in this one.
        ropChk = false;
       
    }


    private void FixedUpdate()
    {

        // The rope is re-aimed at the stored target on every step, so it follows a moving target
        // until hookSc or ropReset clears ropChk.
        if (ropChk)
        {
            Rope.LookAt(temp);
        }

        // Only touch 0 in its Began phase is read, so holding a finger down does not fire again.
        if (Input.touchCount > 0)
        {
            touch = Input.GetTouch(0);


            if (touch.phase == TouchPhase.Began)
            {
                if (raycastChk)
                {
                    raycastChk = false;
                    Debug.Log("OUt Side Tag");
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {
                        // A Finish hit also hides obj. Other valid hits run the same throw but
                        // leave obj as it is.
                        if (hit.collider.tag == "Finish")
                        {
                            Debug.Log("Time :" + Time.deltaTime);
                            _isFire = true;
                            ManiCam.DOFieldOfView(43, 1);
                            playerAnim.SetBool("throw", true);
                            ropChk = true;
                            raycastChk = false;
                            temp = hit.collider.gameObject.transform;
                            Invoke("RopeInc", 1.2f);
                            obj.SetActive(false);
                        }
                        else
                        {
                            // Ground and "Untagged" hits are ignored, as is a collider whose
                            // BoxCollider is disabled.
                            if (hit.collider.tag == "Ground")
                            {

                                return;
                            }
                            else if (hit.collider.tag == "Untagged")
                            {
                                return;
                            }
                            else if (hit.collider.gameObject.GetComponent<BoxCollider>() && !hit.collider.gameObject.GetComponent<BoxCollider>().enabled)
                            {
                                return;
                            }
                            playerAnim.SetBool("throw", true);
                            _isFire = true;
                            ManiCam.DOFieldOfView(43, 1);
                            temp = hit.collider.gameObject.transform;
                            ropChk = true;
                            Invoke("RopeInc", 1.2f);
                            raycastChk = false;
                            Debug.Log("else working");
                        }
                      
                        Debug.DrawRay(transform.position, Vector3.forward, Color.red);

                    }
                }

            }
        }
    }

    /// <summary>
    /// Zeroing count first makes ropeControllSc time this throw from now. Its reset-button trigger
    /// fires 4 s after this call.
    /// </summary>
    void RopeInc()
    {
        ropeControllSc.Instance.count = 0;
        ropeControllSc.chk = true;
    }

}
