using UnityEngine;

public class fadeOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Queues Off every frame while active, so the object hides about one second after it
        // appears.
        if (gameObject.activeInHierarchy)
        {
            Invoke("Off",1);
        }
	}
    void Off()
    {
        gameObject.SetActive(false);

    }
}
