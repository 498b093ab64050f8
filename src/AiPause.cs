/*
 * Freezes a group of characters when a "Hook"-tagged collider enters this trigger: each Ai
 * object's spline movement is paused and each AiAnim animator is sent "idle".
 */
using UnityEngine;

public class AiPause : MonoBehaviour {
    public GameObject[] Ai;
    public Animator[] AiAnim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook")
        {
            // The two arrays are walked separately, so their lengths need not match.
            for (int i = 0; i < Ai.Length; i++)
            {
                Ai[i].GetComponent<SWS.splineMove>().Pause(0);
            }
            for (int i = 0; i < AiAnim.Length; i++)
            {
                AiAnim[i].SetTrigger("idle");
            }
        }

    }
}
