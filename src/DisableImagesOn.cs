using UnityEngine;

/// <summary>
/// Activates Image half a second after Start.
/// </summary>
public class DisableImagesOn : MonoBehaviour {
    public GameObject Image;
	// Use this for initialization
	void Start () {
        Invoke("Off",.5f);
	}
    void Off()
    {
        Image.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
