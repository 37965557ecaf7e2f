/*
 * Action that writes both uniform flags to the player info, so false values clear them.
 */
using UnityEngine;

public class Action_Uniforms : MonoBehaviour, IAction {
    public bool isOfficer;
    public bool isWermaht;

    public void Action () {
        Player.playerInfo.isOfficer = isOfficer;
        Player.playerInfo.isWermaht = isWermaht;
    }
}
