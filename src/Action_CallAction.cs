/*
 * Fans one trigger out to several: for each listed GameObject, in list order, every IAction
 * component on it has its Action run.
 */
using UnityEngine;

public class Action_CallAction : MonoBehaviour, IAction {
    [SerializeField]
    GameObject[] toCall = null;

    IAction[] actions;

    public void Action () {
        if (toCall != null) {
            for (int j = 0; j < toCall.Length; j++) {
                actions = toCall[j].GetComponents<IAction> ();

                if (actions != null) {
                    foreach (var action in actions) {
                        action.Action ();
                    }
                }
            }
        }
    }
}
