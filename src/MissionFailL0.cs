/*
 * On alarm, shows a message after 4 seconds and calls MissionFail after 8, then disables itself so
 * Update schedules this only once.
 */
using UnityEngine;

public class MissionFailL0 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (AlarmTrigger.IsAlarmOn)
		{
			Invoke("AlarmRaisd", 4f);
			Invoke("MissionFailed", 8f);
			enabled = false;
		}
	}

	private void AlarmRaisd()
	{
		MessageLabel.ShowMessage(TextsAndMessages.AlarmRaised, Color.yellow, true);
	}

	private void MissionFailed()
	{
		MissionManager.MissionFail();
	}
}
