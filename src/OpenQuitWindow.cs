/*
 * Click opens the quit window with cancelWindow as sender, then hides cancelWindow.
 */
using UnityEngine;

public class OpenQuitWindow : MonoBehaviour {

	public QuitShowWindow qWindow;
	public GameObject cancelWindow;

	void OnClick()
	{
		qWindow.ShowWindow(cancelWindow);
		cancelWindow.SetActive(false);
	}


}
