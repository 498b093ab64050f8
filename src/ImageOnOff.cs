using UnityEngine;

public class ImageOnOff : MonoBehaviour {

    /// <summary>
    /// ImgeOn sets then clears this, so it always ends false.
    /// </summary>
    public static bool RayChk;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        }
    public void ImgeOn()
    {
        RayChk = true;
        RayChk = false;
    }
    public void ImageOff()
    {

    }
}
