/*
 * Polls the soldier and, once it is no longer alive, points the Pointer at the soldier's object,
 * then turns itself off.
 */
using UnityEngine;

public class PointerChangeOnDead : MonoBehaviour 
{
    public EnamyAI soldier;

    private Pointer pointer;

    void Awake()
    {
        pointer = GetComponent<Pointer>();
    }

    void Update()
    {
        if (!soldier.isAlive)
        {            
            pointer.Follow = soldier.gameObject;
            enabled = false;
        }
    }
}
