/*
 * Quit confirmation: loads the RateQuit scene when the game is unrated and at least one mission is
 * finished, and quits otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class YesButton : MonoBehaviour {
    void OnClick () {
        int GameRated = PlayerPrefs.GetInt (MySettings.GameRatedName, 0);
        // With the defaults, 0 and -1, a player who never finished a mission quits directly.
        int MissionEnded = PlayerPrefs.GetInt ("MissionsFinished", -1);

        if (GameRated == 0 && MissionEnded > 0) {
            SceneManager.LoadScene ("RateQuit");
        } else {
            Application.Quit ();
        }
    }
}
