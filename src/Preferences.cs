using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs: the level being played and the highest level
/// unlocked. Levels count from 1, so each is 1 when nothing is saved.
/// </summary>
public class Preferences {

    public static Preferences Instance = new Preferences();

    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
        set { PlayerPrefs.SetInt("Level", value); }
    }

    public int UnlockLevel
    {
        get { return PlayerPrefs.GetInt("UnlockLevel", 1); }
        set { PlayerPrefs.SetInt("UnlockLevel", value); }
    }
}
