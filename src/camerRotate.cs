using UnityEngine;

public class camerRotate : MonoBehaviour {
    /// <summary>
    /// These are static, so one value is shared by every instance.
    /// </summary>
    public static  bool camRoL;
    public static bool camRoR;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (camRoL)
        {
        }
    }
}
