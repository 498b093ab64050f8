using UnityEngine;

/// <summary>
/// Holds every level of the game scene and shows the one being played.
/// </summary>
public class LevelManager : MonoBehaviour {
    public GameObject[] Levels;

	// Use this for initialization
	void Start () {
        Levels[Preferences.Instance.Level - 1].SetActive(true);
	}
}
