using UnityEngine;

public class hostaLev4 : MonoBehaviour {

    public Animator kidnapper;
    public Animator girl;
    public GameObject girlObj;
    public GameObject fireSound;
    bool decided;
	// Use this for initialization
	void Start () {
        // If the girl is not hooked within 65 s she dies and the game ends 4 s after.
        Invoke("fireFun", 65);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook" && !decided)
        {
            // A hook cancels the timed failure, and the level completes 5 s after it; once the
            // outcome is decided, by a hook or by her death, a hook does nothing.
            decided = true;
            girlObj.GetComponent<SWS.splineMove>().StartMove();
            girl.SetTrigger("run");
            kidnapper.SetTrigger("kneeDown");
            Invoke("LevelComplete", 5);




        }

    }
    void LevelComplete()
    {
        GameManager.instance.LevelComplete();
    }
   void fireFun()
    {
        if(!decided){
        decided = true;
       fireSound.SetActive(true);
        girl.SetTrigger("death");
        kidnapper.SetTrigger("idle");
        Invoke("GameEnd", 4);
        }

    }
    void GameEnd() {
        GameManager.instance.GameOver();
    }
}
