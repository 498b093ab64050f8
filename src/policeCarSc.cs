using UnityEngine;

/// <summary>
/// Moves the car to carPositon once at scene start.
/// </summary>
public class policeCarSc : MonoBehaviour {

    //Public Varible
    public Transform carPositon;
    public GameObject car;
    // Use this for initialization
    void Start () {
        car.transform.position = carPositon.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
