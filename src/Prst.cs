/*
 * Shows the first renderer found on this object or its children while a collider is in the
 * trigger, and hides it on exit.
 */
using UnityEngine;

public class Prst : MonoBehaviour
{
    GameObject gobj;

    void Start()
    {
        gobj = GetComponentInChildren<Renderer>().gameObject;
    }

    void OnTriggerEnter(Collider other)
    {
        gobj.SetActive(true); 
    }

    void OnTriggerExit(Collider other)
    {
        gobj.SetActive(false); 
    }

}
