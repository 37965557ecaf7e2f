/*
 * Waypoint action that opens the assigned hinge door, passing this transform, unless it is already
 * open.
 */
using UnityEngine;

public class SoldierDoorAction : MonoBehaviour, IWayPointAction
{
    [SerializeField] OpenDoorHinge doorToOpen;

    public void Action()
    {
        if (!doorToOpen.isOpen)
        {
            doorToOpen.Opendoor(transform);
        }
    }
}
