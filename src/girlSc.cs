using UnityEngine;

public class girlSc : MonoBehaviour {
    public Animator girlAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Hooking the girl is a wrong hit: she dies and the game ends 4 s later.
        if (other.tag == "Hook")
        {
            girlAnim.SetTrigger("death");

            Invoke("GameEnd", 4);
        }

    }
    void GameEnd() {
        GameManager.instance.GameOver();
    }
}
