/*
 * Check that requires each uniform flag set here to also be set on the player; a flag left false
 * here imposes nothing.
 */
using UnityEngine;

public class Ratify_Uniforms : MonoBehaviour, IRatify {
    public bool isOfficer;
    public bool isWermaht;

    public bool IsValid () {   
        if (isOfficer && !Player.playerInfo.isOfficer) {
            return false;
        }

        if (isWermaht && !Player.playerInfo.isWermaht) {
            return false;
        }

        return true;
    }
}
