/*
 * Shows the quit panel; the object converts to true while it exists.
 */
using UnityEngine;

public class PolicyExit : MonoBehaviour 
{
    public GameObject quitPanel;

    void OnClick() 
    {
        quitPanel.SetActive(quitPanel);
    }
}
