/*
 * Ends level 2 when the player is within 2 units of this object while holding the cipher, which
 * comes from ID flag 4. Mission, scheduled 0.6 seconds after Start, latches the cipher flag and
 * queues a message one second later. Without the cipher it shows a reminder, which resets once the
 * player moves beyond 4 units.
 */
using UnityEngine;

public class MissionCompleteL2 : MonoBehaviour, IEndMission
{
	public bool HaveCipher;

	public bool missionComplete;

	private bool message;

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
		if (!HaveCipher && IDBools.GetBool(4))
		{
			HaveCipher = true;
			Invoke("Message", 1f);
		}
		Vector3 toPlayer = Singles.Player.position - transform.position;
		if (toPlayer.sqrMagnitude < 4f)
		{
			if (HaveCipher)
			{
				missionComplete = true;
			}
			if (!HaveCipher && !message)
			{
				MessageLabel.ShowMessage(TextsAndMessages.ObjectiveNotDone, true);
				message = true;
			}
		}
		if (message && toPlayer.sqrMagnitude > 16f)
		{
			message = false;
		}
	}

	private void Message()
	{
		MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
	}

	private void KeyMessage()
	{
		MessageLabel.ShowMessage(TextsAndMessages.KeyTaken, true);
	}
}
