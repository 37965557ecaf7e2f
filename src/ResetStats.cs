/*
 * On click, saves mission progress as -1 and clears the consent and rated flags. With progress at
 * -1, YesButton quits directly.
 */
using UnityEngine;

public class ResetStats : MonoBehaviour {
    // Use this for initialization
    public void Start () {
    }

    void OnClick () {
        PlayerPrefs.SetInt ("MissionsFinished", -1);
        PlayerPrefs.SetInt (MySettings.ConsentPrefsName, 0);
        PlayerPrefs.SetInt (MySettings.GameRatedName, 0);
        PlayerPrefs.Save ();
    }
}
