/*
 * Action that raises the alarm through AlarmTrigger without switching the music.
 */
using UnityEngine;

public class Action_SetAlarm : MonoBehaviour, IAction {
    public void Action () {
        AlarmTrigger.AlarmON (false);
    }
}
