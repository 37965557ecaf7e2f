/*
 * Calls Player.PauseForAdMob with true on enable and with false on disable.
 */
using UnityEngine;

public class PauseForAdMob : MonoBehaviour {
    void OnEnable() {
        Player.PauseForAdMob(true);
    }
    
    void OnDisable() {
        Player.PauseForAdMob(false);
    }
}
