/*
 * A car halts its spline movement on a "stop" trigger, while a "Hook" trigger ends the game and
 * hides every van.
 */
using UnityEngine;

public class carsStop : MonoBehaviour
{
    public GameObject[] vans;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "stop")
        {
            gameObject.GetComponent<SWS.splineMove>().Pause(0);
        }
        else if (other.tag == "Hook")
        {
            GameManager.instance.GameOver();
            for (int i = 0; i < vans.Length; i++)
            {
                vans[i].SetActive(false);
            }
        }
    }
}
