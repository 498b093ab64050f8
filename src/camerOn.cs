using UnityEngine;

public class camerOn : MonoBehaviour {
    public GameObject cameraObj;
	// Use this for initialization
	void Start () {
        // Turns cameraObj on half a second after start, not on the first frame.
        Invoke("OnFun",0.5f);
	}
    void OnFun()
    {
        cameraObj.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
