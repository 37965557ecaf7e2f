/*
 * Decides when level 0 ends from the player's distance to this object, the target's state and the
 * alarm: completion needs the player within 2 units, the target dead and no alarm. Mission is
 * scheduled 0.6 seconds after Start. It also sets ID flag 5 once for the kill and ID flag 4 once
 * for wearing the uniform, each followed by a delayed message.
 */
using UnityEngine;

public class MissionCompleteL0 : MonoBehaviour, IEndMission
{
	public bool missionComplete;

	public EnamyAI GestapoToKill;

	private bool message;

	private bool gestapoSet;

	private bool uniform;

	private bool music;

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
		if (toPlayer.sqrMagnitude < 4f && !GestapoToKill.isAlive && !AlarmTrigger.IsAlarmOn)
		{
			missionComplete = true;
		}
		if (toPlayer.sqrMagnitude < 4f && GestapoToKill.isAlive && !message)
		{
			MessageLabel.ShowMessage(TextsAndMessages.GestapoKill, true);
			message = true;
		}
		if (!gestapoSet && !GestapoToKill.isAlive)
		{
			IDBools.SetBool(5, true);
			gestapoSet = true;
			Invoke("Message", 2f);
		}
		if (!uniform && Player.playerInfo.isWermaht)
		{
			IDBools.SetBool(4, true);
			uniform = true;
			Invoke("Message", 2f);
		}
		// The flag clears only beyond 4 units, so the reminder can show again only after the
		// player leaves and comes back.
		if (message && toPlayer.sqrMagnitude > 16f)
		{
			message = false;
		}
		if (!music && !GestapoToKill.isAlive)
		{
			music = true;
			AmbientSound.ChangeMusic(3, -1f, -1f);
		}
	}

	private void Message()
	{
		MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
		ButtonSettings.Blink();
	}
}
