/*
 * On click, stores and saves the rated flag, opens the platform's store page, then quits.
 * YesButton reads the same flag and skips the rating scene once it is set.
 */
using UnityEngine;

public class RateMeAndQuit : MonoBehaviour {
    void OnClick () {
        PlayerPrefs.SetInt (MySettings.GameRatedName, 1);
        PlayerPrefs.Save ();

        //show rate window
        if (Application.platform == RuntimePlatform.Android) {
            Application.OpenURL (MySettings.googlePlayAdressFree);
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            Application.OpenURL (MySettings.appStoreAdress);
        }

        Application.Quit ();
    }

    /// <summary>
    /// Inspector menu command that clears the rated flag, so YesButton offers the rating scene
    /// again.
    /// </summary>
    [ContextMenu ("ResetRate")]
    void ResetRate () {
        PlayerPrefs.SetInt (MySettings.GameRatedName, 0);
        PlayerPrefs.Save ();
    }
}
