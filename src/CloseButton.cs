/*
 * Clicking hides both the option panel and the stop panel through NGUITools.
 */
using UnityEngine;

public class CloseButton : MonoBehaviour {
	public GameObject optionPanel;
	public GameObject stopPanel;

	void OnClick() {
		NGUITools.SetActive(optionPanel, false);
		NGUITools.SetActive(stopPanel, false);
	}

}
