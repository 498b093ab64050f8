/*
 * On a "Finish" trigger the scene fades and the ray image hides. The car and the object it hit
 * both pause, and the car turns to Rotate over half a second. Officers appear, every van pauses,
 * explosion sound and fire are shown, and the game ends four seconds later.
 */
using UnityEngine;
using DG.Tweening;

public class vipCarSc : MonoBehaviour
{

    public Vector3 Rotate;
    public GameObject[] PoliceOfficer;
    public GameObject[] vans;
    public GameObject fadeImage, rayImage;
    public GameObject ExplosionSound, fire;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            fadeImage.SetActive(true);
            rayImage.SetActive(false);

            gameObject.GetComponent<SWS.splineMove>().Pause(0);
            // The other object and every van need a splineMove component, since each is paused
            // through GetComponent.
            other.gameObject.GetComponent<SWS.splineMove>().Pause(0);
            transform.DOLocalRotate(Rotate, 0.5f);
            for (int i = 0; i < PoliceOfficer.Length; i++)
            {
                PoliceOfficer[i].SetActive(true);
            }
            for (int i = 0; i < vans.Length; i++)
            {
                vans[i].GetComponent<SWS.splineMove>().Pause(0);
            }
            Invoke("GameOver", 4);
            ExplosionSound.SetActive(true);
            fire.SetActive(true);
        }
    }

    void GameOver()
    {
        GameManager.instance.GameOver();
    }
}
