using UnityEngine;

public class hydrantImageOn : MonoBehaviour {
    public GameObject hydrantImage;

	// Use this for initialization
	void Start () {
        // Shows the hydrant image at scene start. Nothing here hides it.
        hydrantImage.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
