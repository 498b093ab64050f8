using UnityEngine;

public class gameOverLev1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Any object tagged "Finish" entering this trigger ends the game.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            GameManager.instance.GameOver();
            

            
        }

    }
}
