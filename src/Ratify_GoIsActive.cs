/*
 * Check that passes only when every listed object is active in the hierarchy; a null entry fails
 * it and an empty list passes.
 */
using UnityEngine;

public class Ratify_GoIsActive : MonoBehaviour, IRatify {
    [SerializeField]
    GameObject[] MustBeActive;

    public bool IsValid () {
        for (int j = 0; j < MustBeActive.Length; j++) {
            if (MustBeActive[j] == null || !MustBeActive[j].activeInHierarchy)
                return false;
        }

        return true;
    }
}
