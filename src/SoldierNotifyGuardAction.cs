/*
 * Waypoint action that calls CaptainMoves with the same delay on every listed guard. A null or
 * empty array does nothing.
 */
using UnityEngine;

public class SoldierNotifyGuardAction : MonoBehaviour, IWayPointAction
{
    [SerializeField] EnamyPatrol2[] guards;
    [SerializeField] float delay;
    public void Action()
    {
        if (guards != null && guards.Length > 0)
        {
            foreach (EnamyPatrol2 guard in guards)
            {
                guard.CaptainMoves(delay);
            }
        }
    }
}
