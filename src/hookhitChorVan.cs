/*
 * Enabling the police car is the only reaction, and only to "Hook" triggers.
 */
using UnityEngine;
using DG.Tweening;

public class hookhitChorVan : MonoBehaviour
{
    public GameObject policeCar;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook")
        {
            policeCar.SetActive(true);
        }
    }
}
