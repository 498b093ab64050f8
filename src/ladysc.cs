using UnityEngine;
using DG.Tweening;

public class ladysc : MonoBehaviour {
    public Animator girlAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
   
    void OnTriggerEnter(Collider other)
    {
        // Hooking the lady is a wrong hit: she dies and the game ends 4 s later.
        if (other.tag == "Hook")
        {
            Debug.Log("working");
            girlAnim.SetTrigger("death");
            Invoke("GameOver", 4);
        }

    }
    void GameOver()
    {
        GameManager.instance.GameOver();

    }
}
