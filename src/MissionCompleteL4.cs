/*
 * Ends level 4 when the player is within 2 units of this object after communications are disabled,
 * with no alarm on. Mission, scheduled 0.6 seconds after Start, latches CommDisabled from ID flag
 * 11 and announces it. It then switches to music track 3 once, provided no alarm is on.
 */
using UnityEngine;

public class MissionCompleteL4 : MonoBehaviour, IEndMission
{
	public bool missionComplete;

	public EnamyAI GestapoToKill;

	private bool message;

	private bool gestapoSet;

	private bool music;

	private bool CommDisabled;

	public bool IsMissionComplete()
	{
		return missionComplete;
	}

	private void Start()
	{
		InvokeRepeating("Mission", 0.6f, 0.6f);
	}

	private void Mission()
	{
		Vector3 toPlayer = Singles.Player.position - transform.position;
		if (toPlayer.sqrMagnitude < 4f && !AlarmTrigger.IsAlarmOn && CommDisabled)
		{
			missionComplete = true;
		}
		if (toPlayer.sqrMagnitude < 4f && !message && !CommDisabled)
		{
			message = true;
			MessageLabel.ShowMessage(TextsAndMessages.ObjectiveNotDone, true);
		}
		if (message && toPlayer.sqrMagnitude > 16f)
		{
			message = false;
		}
		if (!CommDisabled && IDBools.GetBool(11))
		{
			CommDisabled = true;
			Invoke("Message", 1f);
		}
		if (!music && CommDisabled && !AlarmTrigger.IsAlarmOn)
		{
			music = true;
			AmbientSound.ChangeMusic(3, -1f, -1f);
		}
	}

	private void Message()
	{
		MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
	}
}
