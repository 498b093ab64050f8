using UnityEngine;

/// <summary>
/// Grows the pivot 50 units per second on local Z every frame, with no stop.
/// </summary>
public class RopeIncrease : MonoBehaviour {

    public GameObject ropePivot;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        ropePivot.transform.localScale += new Vector3(0,0,50* Time.deltaTime);
	}
}
