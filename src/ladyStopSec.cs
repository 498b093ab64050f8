/*
 * Animates the lady by trigger tag: a "stop" marker is hidden and sends her idle, while a
 * "Finish"-tagged object makes her shout, hides her purse and tweens her rotation to zero over one
 * second with DOTween.
 */
using UnityEngine;
using DG.Tweening;

public class ladyStopSec : MonoBehaviour {
    public Animator ladyAnim;
    public GameObject ladyPurse;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
     
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "stop")
        {
            other.gameObject.SetActive(false);
            ladyAnim.SetTrigger("idle");


        }
        else if (other.tag == "Finish")
        {
            ladyAnim.SetTrigger("shout");
            ladyPurse.SetActive(false);
            gameObject.transform.DORotate(new Vector3(0, 0, 0),1f,RotateMode.Fast);
        }

    }
}
