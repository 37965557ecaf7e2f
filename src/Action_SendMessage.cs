/*
 * Action that invokes the method named by message on the target's scripts, skipped when no target
 * is set.
 */
using UnityEngine;

public class Action_SendMessage : MonoBehaviour, IAction {
    [SerializeField]
    GameObject sendMessageTo;

    [SerializeField]
    string message;

    public void Action () {
        if (sendMessageTo)
            sendMessageTo.SendMessage (message);
    }
}
