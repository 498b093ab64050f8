/*
 * Turns on one of the Vehicles each second, in array order, starting 1 s after Start.
 */
using UnityEngine;

public class wayPointSelectionCar : MonoBehaviour {

    //Public Varible
    public GameObject[] Vehicles;
    public static int count;
    // Use this for initialization
    void Start () {
        count = 0;
        InvokeRepeating("VehiclesFun",1.0f,1.0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void VehiclesFun()
    {
        Debug.Log(count);
        for (int i = 0; i < Vehicles.Length;i++)
        {
            if(i ==count)
            {
                Vehicles[i].SetActive(true); 
            }
            // For example, with 3 vehicles, calls 0 to 2 each activate one vehicle, and call 3
            // cancels the repeat.
            if (count==Vehicles.Length)
            {
                CancelInvoke("VehiclesFun");
            }
        }
        count++;

    }
}
