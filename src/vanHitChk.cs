/*
 * Handles a hook hit on the van while vanStop's static hookChk is still false: the teacher is
 * destroyed, the kidnapper hidden, the fade image shown, the van paused and PCar activated.
 */
using UnityEngine;
using UnityEngine.UI;

public class vanHitChk : MonoBehaviour {
    public GameObject teacher;
    public GameObject Kidnapper;
    public GameObject PCar;
    public Image FadeImage;
    public static bool hit =false;
	// Use this for initialization
	void Start () {
        // Reset on start because statics outlive scene reloads; vanStop.Off reads this flag.
        hit = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook" && !vanStop.hookChk)
        {
            Debug.Log("hitWork");
            Destroy(teacher);
            Kidnapper.SetActive(false);
            FadeImage.gameObject.SetActive(true);
            hit = true;
           gameObject.GetComponent<SWS.splineMove>().Pause(0);
            PCar.SetActive(true);



        }
      
    }
}
