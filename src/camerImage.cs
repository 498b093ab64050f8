using UnityEngine;

public class camerImage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Keeps rayCastRope.raycastChk true for as long as the pointer is held down.
    /// </summary>
    public void OnpointerDown()
    {
        rayCastRope.raycastChk = true;
    }
    public void OnPointerUp()
    {
        rayCastRope.raycastChk = false;
    }
}
