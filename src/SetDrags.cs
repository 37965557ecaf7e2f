/*
 * Applies drag values to every child rigidbody in Awake. In Start, when marked as a doll, it makes
 * them dynamic with collisions on.
 */
using UnityEngine;

public class SetDrags : MonoBehaviour {

    private Rigidbody[] rigis;

    public float Drag = 0.1f, AngularDrag = 0.1f;
    public bool doll;

	// Use this for initialization
    void Awake()
    {
        rigis = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody r in rigis)
        {
            r.drag = Drag;
            r.angularDrag = AngularDrag;
        } 
    }

    /// <summary>
    /// Runs after every Awake, so the drags are already set when the bodies become dynamic.
    /// </summary>
    void Start()
    {
        if (doll)
        {
            foreach (Rigidbody r in rigis)
            {
                doll = false;
                r.isKinematic = false;
                r.detectCollisions = true;
            }
        }
    }
}
