/*
 * Action that enables, then kills, then disables the configured objects in that fixed order, so an
 * object listed in both toEnable and toDisable ends inactive.
 */
using UnityEngine;

public class Action_DisableEnable : MonoBehaviour, IAction {
    [SerializeField]
    EnamyAI[] soldiersToDisable;

    [SerializeField]
    GameObject[] toEnable;

    [SerializeField]
    GameObject[] toDisable;

    public void Action () {
        if (toEnable != null) {
            for (int j = 0; j < toEnable.Length; j++) {
                toEnable[j].SetActive (true);
            }
        }

        if (soldiersToDisable != null) {
            for (int j = 0; j < soldiersToDisable.Length; j++) {
                // Each soldier is marked not alive as well as deactivated, rather than only
                // hidden.
                soldiersToDisable[j].isAlive = false;
                soldiersToDisable[j].gameObject.SetActive (false);
            }
        }

        if (toDisable != null) {
            for (int j = 0; j < toDisable.Length; j++) {
                toDisable[j].SetActive (false);
            }
        }
    }
}
