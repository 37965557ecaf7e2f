/*
 * Overwrites every objective of the mission's IMission component from three parallel arrays
 * indexed by objective, so each array needs at least as many entries as Objectives.
 */
using UnityEngine;

public class Action_ObjectivesDone : MonoBehaviour, IAction {
    [SerializeField]
    bool[] isComplete;

    [SerializeField]
    Color[] color;

    [SerializeField]
    bool[] isVisible;

    [SerializeField]
    GameObject mission;

    public void Action () {
        var m = mission.GetComponent<IMission> ();

        var obj = m.Objectives;
        for (int j = 0; j < obj.Length; j++) {
            obj[j].isComplete = isComplete[j];
            obj[j].color = color[j];
            obj[j].isVisible = isVisible[j];
        }
    }
}
