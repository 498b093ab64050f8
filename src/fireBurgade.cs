/*
 * When a "Player"-tagged collider enters, hides this object, plays the explosion particles and
 * sound, sends "death" to every animator in peoples, and calls GameManager.GameOver four seconds
 * later.
 */
using UnityEngine;

public class fireBurgade : MonoBehaviour {
    public ParticleSystem explosion;
    public GameObject Explosionsound;
    public Animator[] peoples;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Deactivating itself keeps the trigger from firing again.
            gameObject.SetActive(false);
            explosion.gameObject.SetActive(true);
            explosion.Play();
            Explosionsound.SetActive(true);
            for (int i = 0; i < peoples.Length; i++)
            {
                peoples[i].SetTrigger("death");

            }
            Invoke("GameOver",4);



        }

    }
   void GameOver(){
       GameManager.instance.GameOver();
   
   }
}
