/*
 * Shows the criminal object when an object tagged "police" enters this trigger; other tags are
 * ignored.
 */
using UnityEngine;

public class chorOn : MonoBehaviour
{
    public GameObject criminal;
    void Start()
    {
        
    }


    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "police")
        {
            criminal.SetActive(true);
        }
    }
}
