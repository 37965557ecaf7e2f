/*
 * Turns on the pointer the first time DoorLocked runs; later calls do nothing.
 */
using UnityEngine;

public class PointerToKeyActivate : MonoBehaviour 
{
    public GameObject pointer;

    private bool once;

    private void DoorLocked()
    {
        if (once)
            return;

        pointer.SetActive(true);

        once = true;
    }
}
