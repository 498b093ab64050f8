/*
 * Each call adds one to a static count shared by all instances. An odd total turns obj on and an
 * even total turns it off.
 */
using UnityEngine;
using UnityEngine.UI;


public class objOnOff : MonoBehaviour {

    //Public Varible
    public GameObject obj;
    public static int count;
    public  void objOnOffFun()
    {
        count++;
        if(count%2==0)
        {
            obj.SetActive(false);
        }
        else
        {
            obj.SetActive(true);

        }
    }
}
