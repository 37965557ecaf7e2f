/*
 * Action that only calls PlayerClass.WeapoDeselect when triggered.
 */
using UnityEngine;

public class Action_DeselectWeapon : MonoBehaviour, IAction {
    public void Action () {
        PlayerClass.WeapoDeselect ();
    }
}
