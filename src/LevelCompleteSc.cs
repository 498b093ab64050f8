using UnityEngine;

/// <summary>
/// Fires level complete 5 seconds after this object starts.
/// </summary>
public class LevelCompleteSc : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("LevelComFun", 5);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void LevelComFun()
    {
        Debug.Log("CompleteHere");
       GameManager.instance.LevelComplete();
    }
}
