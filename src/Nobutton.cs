/*
 * Click handler that hides both the stop panel and the quit panel.
 */
using UnityEngine;

public class Nobutton : MonoBehaviour {
    public GameObject stopPanel;
    public GameObject quitPanel;
	
    void OnClick () {
        NGUITools.SetActive (stopPanel, false);
        NGUITools.SetActive (quitPanel, false);
    }
}
