/*
 * Reads the saved coin balance from PlayerPrefs, or 0 when none is saved.
 */
using UnityEngine;

public class Data {
    public static readonly Data Instance = new Data ();

    public int GetCoins () {
        return PlayerPrefs.GetInt ("coins", 0);
    }
}
