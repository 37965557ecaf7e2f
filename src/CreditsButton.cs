/*
 * Opens the credits panel on click, through the static Credits call, or by itself after
 * timeautostart seconds since the component was last enabled.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour {
	public float timeautostart = 60;
	public GameObject stopPanel;
	public GameObject creditsPanel;
	public GameObject mainMenuPanel;
	float Cclock;

	/// <summary>
	/// Last enabled instance; Credits() needs one to have been enabled first.
	/// </summary>
	static CreditsButton instance;
	void OnClick() {
		NGUITools.SetActive(stopPanel, true);
		NGUITools.SetActive(creditsPanel, true);
		NGUITools.SetActive(mainMenuPanel, false);
	}

	public static void Credits() {
		instance.OnClick();
	}

	void OnEnable() {
		instance = this;
		Cclock = 0;
	}

	void Update() {
		Cclock+=Time.deltaTime;
		// Once past the threshold, these calls repeat every frame while this component stays
		// enabled.
		if (Cclock > timeautostart) {
			NGUITools.SetActive(stopPanel, true);
			NGUITools.SetActive(creditsPanel, true);
			NGUITools.SetActive(mainMenuPanel, false);
		}
	}
	
}
