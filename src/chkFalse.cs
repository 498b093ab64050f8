using UnityEngine;

/// <summary>
/// Saves the camera pose into cameraOrigional and clears the fire flag at scene start.
/// </summary>
public class chkFalse : MonoBehaviour {
    /// Public Varible
    public Transform CameraPosition;
    public Transform cameraOrigional;

    // Use this for initialization

   
	void Start () {
        cameraOrigional.position = CameraPosition.position;
        cameraOrigional.rotation = CameraPosition.rotation;
        rayCastRope._isFire = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
