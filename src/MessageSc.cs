using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows writeMsg1 for 5 seconds, then writeMsg2 for 3, then hides the box.
/// </summary>
public class MessageSc : MonoBehaviour {

    //Public Varible
    public Image MsgBg;
    public Image ladyImage;
    public Image PlayerImage;
    public string writeMsg1;
    public string writeMsg2;
    public Text msgText;
    public GameObject[] OffThings;


    // Use this for initialization
    void Start () {
        msgText.text = writeMsg1;
        Invoke("secMsg",5);
	}
	
	// Update is called once per frame
	void Update () {
        /// Activate The Cutscene UI When Msg Box Off
        if (!MsgBg.gameObject.activeInHierarchy)
        {
            // Runs every frame after the box is hidden, re-activating OffThings each frame.
            for(int i = 0;i<OffThings.Length;i++)
            {
                OffThings[i].SetActive(true);
            }
        }
		
	}
    //Second Msg Coding
    public void secMsg()
    {
        ladyImage.gameObject.SetActive(false);
        PlayerImage.gameObject.SetActive(true);
        msgText.text = writeMsg2;
        Invoke("Off",3);
    }
    public void Off()
    {
        MsgBg.gameObject.SetActive(false);
    }
}
