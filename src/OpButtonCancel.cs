/*
 * On click, hides the panel and window if they are set, then saves settings and reapplies the
 * ambient volume.
 */
using UnityEngine;

public class OpButtonCancel : MonoBehaviour {

	public GameObject panel;
	public GameObject window;

	void OnClick () 
	{
		if(panel != null) {
			panel.SetActive (false);
		}

		if(window != null) {
			window.SetActive (false);
		}

		MySettings.SaveGameSettings();
		AmbientSound.SetVolume();
	}
}
