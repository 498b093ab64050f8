/*
 * Each frame adds ControlFreak2's "Vertical" axis, scaled by perspectiveZoomSpeed, to MainCam's
 * field of view, clamped to 15–43, except while rayCastRope._isFire is set.
 */
using UnityEngine;

public class cameraZoom2 : MonoBehaviour {
    public Camera MainCam;
    public float InputV;
    public float perspectiveZoomSpeed = 0.5f;   
	
	// Update is called once per frame
	void Update () {

        InputV = ControlFreak2.CF2Input.GetAxis("Vertical");
        if(rayCastRope._isFire){}
        else if (InputV >0.1f)
        {
            MainCam.fieldOfView  += InputV  * perspectiveZoomSpeed;
            // An axis value of 1 at speed 0.5 adds 0.5 degrees per frame, so the rate follows
            // frame rate.
            MainCam.fieldOfView = Mathf.Clamp(MainCam.fieldOfView, 15, 43f);

        }
        else {
            MainCam.fieldOfView  += InputV  * perspectiveZoomSpeed;
            MainCam.fieldOfView = Mathf.Clamp(MainCam.fieldOfView, 15, 43f);
        }
    }
}
