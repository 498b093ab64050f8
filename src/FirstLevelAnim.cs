/*
 * Plays a timed hand-hint sequence: fHand shows at start, then after 8 s each hand is hidden and
 * the next shown at 4 s steps, until foHand is hidden at 20 s.
 */
using UnityEngine;

public class FirstLevelAnim : MonoBehaviour {
	public GameObject fHand;
	public GameObject sHand;
	public GameObject tHand;
	public GameObject foHand;
	// Use this for initialization
	void Start () {
		fHand.SetActive(true);
		Invoke("first",8f);
	}
	
	void first(){
		fHand.SetActive(false);
		sHand.SetActive(true);
		Invoke("Sec",4f);
	}
	
	void Sec(){
		sHand.SetActive(false);
		tHand.SetActive(true);
		Invoke("Seclast",4f);
	}
	
	void Seclast(){
		tHand.SetActive(false);
		foHand.SetActive(true);
		Invoke("thi",4f);
	}
	
	void thi(){
		foHand.SetActive(false);
	
	}
}
