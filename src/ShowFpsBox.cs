/*
 * Saves the FPS toggle into the settings. Turning it on reactivates the counter, which cannot
 * reactivate itself.
 */
using UnityEngine;

public class ShowFpsBox : MonoBehaviour {

    [SerializeField]
    UIToggle togle;
    [SerializeField]
    GameObject counter; 

    void OnClick()
    {
        MySettings.ShowFPS = togle.value; 
        if (togle.value)
            counter.SetActive(true); 
    }
}
