/*
 * Receives the click message but does nothing when it arrives.
 */
using UnityEngine;

public class UnlockWatch : MonoBehaviour {
    void OnClick () {
    }
}
