/*
 * Pinch zoom for ManiCam: with exactly two touches, the frame-to-frame change in their distance
 * adjusts orthographicSize or fieldOfView, depending on the camera's projection.
 */
using UnityEngine;

public class cameraZoom : MonoBehaviour
{
	public Camera ManiCam;
	public float perspectiveZoomSpeed = 0.5f;   
	public float orthographicZoomSpeed = 0.5f;        
	
	void Update()
	{
		if (Input.touchCount == 2)
		{
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			// Subtracting deltaPosition gives where each touch was on the previous frame.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			// Fingers closing gives a positive value and zooms out: a gap shrinking from 300 to
			// 280 px adds 20 × 0.5 = 10 to the FOV, before the 0.1–17 clamp.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			if (ManiCam.orthographic)
			{
				ManiCam.orthographicSize += deltaMagnitudeDiff * orthographicZoomSpeed;
				ManiCam.orthographicSize = Mathf.Max(ManiCam.orthographicSize, 0.1f);
			}
			else
			{
				ManiCam.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
                ManiCam.fieldOfView = Mathf.Clamp(ManiCam.fieldOfView, 0.1f, 17f);
			}
		}
	}
}
