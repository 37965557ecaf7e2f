/*
 * On click, deactivates ToClose, then activates ToOpen, skipping nulls; an object in both ends
 * active.
 */
using UnityEngine;

public class ShowWindow : MonoBehaviour
{
    public GameObject[] ToClose;
    public GameObject[] ToOpen;

    void OnClick ()
    {
        foreach (var t in ToClose)
        {
            if (t)
                t.SetActive(false);
        }
        foreach (var t in ToOpen)
        {
            if (t)
                t.SetActive(true);
        }
    }
}
