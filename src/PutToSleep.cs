/*
 * Freezes a rigidbody once physics reports it asleep.
 */
using UnityEngine;

public class PutToSleep : MonoBehaviour
{
    private Rigidbody rigi;

    void Start()
    {
        rigi = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (rigi.IsSleeping())
        {
            rigi.isKinematic = true;
            rigi.useGravity = false;
            rigi.detectCollisions = false;
            // Turns itself off so the frozen body is not checked again.
            enabled = false;
        }
    }
}
