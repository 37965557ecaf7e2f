/*
 * Action that moves and turns the player to this object's transform, unless
 * MissionManager.DontTeleport is set.
 */
using UnityEngine;

public class Action_Teleport : MonoBehaviour, IAction {
    public void Action () {
        if (!MissionManager.DontTeleport) {
            Player.playerComponents.playerTrans.position = this.transform.position;
            Player.playerComponents.playerTrans.rotation = this.transform.rotation;
        }
    }
}
