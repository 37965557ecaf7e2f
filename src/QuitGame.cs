/*
 * Click handler that shows both the stop panel and the quit panel.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
    public GameObject stopPanel;
    public GameObject quitPanel;

    void OnClick () {
        NGUITools.SetActive (stopPanel, true);
        NGUITools.SetActive (quitPanel, true);
    }
}
