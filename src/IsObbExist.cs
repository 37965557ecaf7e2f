/*
 * Loads the Menu scene as soon as it starts, since canLoad begins true; exit quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IsObbExist : MonoBehaviour {

	static string obb_package;
	UILabel label;
	string expPath;
	bool canLoad = true;

	void Start () {

		if (canLoad) {
			SceneManager.LoadScene("Menu");
		}
	}

	void exit() {
		Application.Quit();
	}
}
