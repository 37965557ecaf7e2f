/*
 * Clicking opens the store page for the running platform: Android uses googlePlayAdress, iPhone
 * uses appStoreAdress, and other platforms do nothing.
 */
using UnityEngine;

public class GoToGooglePlay : MonoBehaviour {

	void OnClick () {
		if (Application.platform == RuntimePlatform.Android)
			Application.OpenURL(MySettings.googlePlayAdress);
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
			Application.OpenURL(MySettings.appStoreAdress);
	}

}
