/*
 * Clicking opens the address stored in MySettings.twitterAdress.
 */
using UnityEngine;

public class GoToTwitter : MonoBehaviour {

	void OnClick() {
		Application.OpenURL(MySettings.twitterAdress);
	}

}
