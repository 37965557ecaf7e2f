/*
 * Clicking opens the address stored in MySettings.facebookAdress.
 */
using UnityEngine;

public class GoToFacebook : MonoBehaviour {

	void OnClick() {
		Application.OpenURL(MySettings.facebookAdress);
	}
}
