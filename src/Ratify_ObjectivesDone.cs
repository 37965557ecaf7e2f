/*
 * Checks mission objectives against two flag arrays indexed by objective. A true entry requires
 * that objective to be complete or visible; a false entry imposes nothing.
 */
using UnityEngine;

public class Ratify_ObjectivesDone : MonoBehaviour, IRatify {
    [SerializeField]
    GameObject mission;

    [SerializeField]
    bool[] isComplete;

    [SerializeField]
    bool[] isVisible;

    MissionObjective[] missionObjectives;
   
    public bool IsValid () {
        // The objectives are looked up on the first call and cached for later calls.
        if (missionObjectives == null) {
            var m = mission.GetComponent<IMission> ();
            missionObjectives = m.Objectives;
        }

        // For example, isComplete {true, false} passes whenever objective 0 is complete, whatever
        // state objective 1 is in.
        for (int j = 0; j < isComplete.Length; j++) {
            if (isComplete[j]) {
                if (!missionObjectives[j].isComplete) {
                    return false;
                }
            }
        }

        for (int j = 0; j < isVisible.Length; j++) {
            if (isVisible[j]) {
                if (!missionObjectives[j].isVisible) {
                    return false;
                }
            }
        }

        return true;
    }
}
