/*
 * Action that sets DoorLocked on two door lists, unlocking first and locking second, so a door
 * present in both lists ends locked.
 */
using UnityEngine;

public class Action_Doors : MonoBehaviour, IAction {
    [SerializeField]
    OpenDoorHinge[] toUnlock;

    [SerializeField]
    OpenDoorHinge[] toLock;

    public void Action () {
        if (toUnlock != null) {
            for (int j = 0; j < toUnlock.Length; j++) {
                toUnlock[j].DoorLocked = false;
            }
        }

        if (toLock != null) {
            for (int j = 0; j < toLock.Length; j++) {
                toLock[j].DoorLocked = true;
            }
        }
    }
}
