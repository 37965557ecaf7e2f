/*
 * On its first frame, disables itself, flags MySettings.Credits so MainMenu opens the credits, and
 * loads Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMenuCredits : MonoBehaviour {

	void Update () {
		enabled = false;
		MySettings.Credits = true;
		SceneManager.LoadScene("Menu");
	}
}
