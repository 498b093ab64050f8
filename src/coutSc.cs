using UnityEngine;

/// <summary>
/// Plain counter that chorSc increments on each "stop" marker.
/// </summary>
public class coutSc : MonoBehaviour {
    public int count;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
