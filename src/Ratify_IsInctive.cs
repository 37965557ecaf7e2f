/*
 * Check that fails as soon as any listed object is active in the hierarchy; an empty list passes.
 */
using UnityEngine;

public class Ratify_IsInctive : MonoBehaviour, IRatify {
    [SerializeField]
    GameObject[] MustBeInactive;

    public bool IsValid () {
        for (int j = 0; j < MustBeInactive.Length; j++) {
            if (MustBeInactive[j].activeInHierarchy)
                return false;
        }

        return true;
    }
}
