using UnityEngine;

// The quit window's cancel button: brings back the window that opened it.
public class ButtonQuit : MonoBehaviour {
	public GameObject WindowToShow;
	public GameObject quitWindow;

	void OnClick() {
		NGUITools.SetActive(WindowToShow, true);
		NGUITools.SetActive(quitWindow, false);
	}
}
