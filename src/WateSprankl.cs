/*
 * On the third "Hook" trigger this turns on the water; six seconds later it puts out both fires
 * and sets every animator to idle, and three seconds after that it reports the level complete.
 * Separately, the fire truck appears 60 seconds after start.
 */
using UnityEngine;

public class WateSprankl : MonoBehaviour
{
    public GameObject water;
    public Animator[] peoples;
    public GameObject fire1, fire2;
    /// <summary>
    /// Static, so all instances share one tally; Start resets it to zero.
    /// </summary>
    public static int count;
    public GameObject FireTruck;
    void Start()
    {
        Invoke("FireTr", 60);
        count = 0;
    }

    void FireTr()
    {
        FireTruck.SetActive(true);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hook")
        {
            count++;
            // Exact equality means only the third hook starts the water; later hooks add nothing.
            if (count == 3)
            {
                water.SetActive(true);
                Invoke("FireOff", 6);
            }
        }
    }

    void FireOff()
    {
        fire1.SetActive(false);
        fire2.SetActive(false);

        for (int i = 0; i < peoples.Length; i++)
        {
            peoples[i].SetTrigger("idle");
        }
        Invoke("LevelComplate", 3);
    }

    void LevelComplate()
    {
        GameManager.instance.LevelComplete();
    }
}
