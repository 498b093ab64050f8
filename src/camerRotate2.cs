/*
 * Turns this camera about the world up axis at 20 degrees per second from the horizontal input. It
 * keeps the camera within about 40 to 45 degrees of its starting yaw, and does not turn it while a
 * rope is being fired.
 */
using UnityEngine;

public class camerRotate2 : MonoBehaviour {

    // Public Varible
    public float InputH;
    public float minAnglef;
    public float minAnglefA;
    public float maxAnglef;
    public float maxAnglefA;
    public Transform target;
    // Private Varible
    float angle;
    // Use this for initialization
    void Start () {
        angle = transform.eulerAngles.y;
        // This overwrites any Inspector values. For example, a start yaw of 90 gives outer bounds
        // of 45 and 135 and inner bounds of 50 and 130.
        minAnglef = angle - 45;
        maxAnglef = angle + 45;
        minAnglefA = angle-40; 
        maxAnglefA = angle+40;
    }
    private void FixedUpdate()
    {
        InputH = ControlFreak2.CF2Input.GetAxis("Horizontal");
        // The yaw as an offset from the start yaw, so bounds below 0 or above 360 hold too.
        float yaw = angle + Mathf.DeltaAngle(angle, transform.eulerAngles.y);
        if(rayCastRope._isFire)
        {
            return;
        }
      
       else if(InputH >0.1f)
        {
            // A right turn needs input above 0.1 and yaw between the outer low bound and the inner
            // high bound. From a start of 90, right turns stop near 130.
            if(yaw>minAnglef)
            {
                if(yaw<maxAnglefA)
                {
                    transform.Rotate(Vector3.up, 20 * Time.deltaTime, Space.World);
                    
                }
               
            }
           
        }
        else if(InputH <0)
        {
            // Any negative input turns left, and left turns stop near the start yaw minus 40.
            if(yaw>minAnglefA)
            {
                if(yaw<maxAnglef)
                {
                   transform.Rotate(Vector3.up, -20* Time.deltaTime, Space.World);
                }
                
            }
           
        }


    }
}
