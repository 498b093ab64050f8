using UnityEngine;

public class teachercubeSc : MonoBehaviour {
    public Animator teacher;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
       // Any collider, with no tag check, hides this cube and idles the teacher.
       gameObject.SetActive(false);
        teacher.SetTrigger("idle");

    }
}
