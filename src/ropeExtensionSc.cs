using UnityEngine;

/// <summary>
/// Keeps HookObj matched to hookPos each frame; skipped when hookPos is unset.
/// </summary>
public class ropeExtensionSc : MonoBehaviour {

    // Public Varifble 
    public Transform hookPos;
    public GameObject	HookObj;
    	// Use this for initialization
	void Start () {
        if(hookPos)
        {
            HookObj.transform.position = hookPos.position;
            HookObj.transform.rotation = hookPos.rotation;
        }
	}
	
	// Update is called once per frame
	void Update () {

        if (hookPos)
        {
            HookObj.transform.position = hookPos.position;
            HookObj.transform.rotation = hookPos.rotation;
        }
    }
}
