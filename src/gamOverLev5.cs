using UnityEngine;

/// <summary>
/// Has no callbacks, so attaching it changes nothing at runtime.
/// </summary>
public class gamOverLev5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
