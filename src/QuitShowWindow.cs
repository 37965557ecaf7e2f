using UnityEngine;

/// <summary>
/// Stores the sender in the cancel button's WindowToShow, then activates this window.
/// </summary>
public class QuitShowWindow : MonoBehaviour {

	public ButtonQuit cancelButton;
	public void ShowWindow(GameObject windowSender)
	{
		
		cancelButton.WindowToShow = windowSender;
		gameObject.SetActive(true);
	}
}
