/*
 * Click handler that deactivates ToClose entries, then activates ToOpen entries, skipping nulls,
 * so an object listed in both ends active.
 */
using UnityEngine;

public class ShowMissionWindow : MonoBehaviour {
    bool once = false;

    [SerializeField]
    MainMenu lSettings;

    public GameObject[] ToClose;
    public GameObject[] ToOpen;

    public void OnClick () {
        foreach (var t in ToClose) {
            if (t)
                t.SetActive (false);
        }

        foreach (var t in ToOpen) {
            if (t)
                t.SetActive (true);
        }
    }
}
