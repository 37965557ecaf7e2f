/*
 * Action that calls Kill on every listed collectible; an unset list does nothing.
 */
using UnityEngine;

public class Action_KillCollectible : MonoBehaviour, IAction {
    [SerializeField]
    CollectableItem[] toKill = null;

    public void Action () {
        if (toKill != null) {
            for (int j = 0; j < toKill.Length; j++) {
                toKill[j].Kill ();
            }
        }
    }
}
