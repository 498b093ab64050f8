/*
 * A "move"-tagged collider activates caryellow at once and chorvan two seconds later, through the
 * delayed chor call.
 */
using UnityEngine;

public class bCarSc : MonoBehaviour {
    public GameObject caryellow;
    public GameObject chorvan;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "move")
        {
            caryellow.SetActive(true);
            Invoke("chor", 2f);
        }
    }
    void chor()
    {
        chorvan.SetActive(true);
    }
}
