/*
 * On click, unlocks the mission currently selected in MissionSelect.
 */
using UnityEngine;

public class UnlockSelected : MonoBehaviour {
    void OnClick () {
        LevelUnlocker.UnlockLevel (MissionSelect.SelectedMission);
    }
}
