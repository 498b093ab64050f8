using UnityEngine;

public class carWheelSc : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Spins about the local X axis at speed degrees per second.
        transform.Rotate(Vector3.right * speed * Time.deltaTime);
	}
}
