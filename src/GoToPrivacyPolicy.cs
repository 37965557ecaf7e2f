/*
 * Clicking opens the address stored in MySettings.privacyPolicyAdress.
 */
using UnityEngine;

public class GoToPrivacyPolicy : MonoBehaviour {

	void OnClick() {
		Application.OpenURL(MySettings.privacyPolicyAdress);
	}

}
