/*
 * Times the van's stop at the kidnapping point: a "Finish"-tagged collider is paused with 14 and
 * the kidnapper appears; 12 s later Off, unless vanHitChk.hit was set meanwhile, sets the static
 * hookChk, destroys chor, hides kidnapper and teacher and flashes the fade image for 1.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class vanStop : MonoBehaviour {
    public GameObject kindnapper;
    public GameObject teacher;
    public GameObject van;
    public Image fadeImage;
    public GameObject  chor;
    public static  bool  hookChk;
	// Use this for initialization
	void Start () {
        // Reset on start because statics persist across scene loads; pausedVan and vanHitChk read
        // this flag.
        hookChk = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            other.gameObject.GetComponent<SWS.splineMove>().Pause(14);
            kindnapper.SetActive(true);
            Invoke("Off",12f);

        }

    }
    void Off(){
        if(!vanHitChk.hit){
            hookChk = true;
        Destroy(chor);
        kindnapper.SetActive(false);
        fadeImage.gameObject.SetActive(true);
        teacher.SetActive(false);
        Invoke("fadeOff",1.5f);
        
        
        
     
    }
    }
    void fadeOff(){
    	fadeImage.gameObject.SetActive(false);
    }
}
