/*
 * Ends level 5 once both charges are set and the player is within 2 units of this object. Mission,
 * scheduled 0.6 seconds after Start, reads ID flags 11 and 12 for the two charges.
 */
using UnityEngine;

public class MissionCompleteL5 : MonoBehaviour, IEndMission
{
	public bool missionComplete;

	public GameObject EnableOnChargesSet;

	private bool message;

	private bool gestapoSet;

	private bool music;

	private bool ChargesSet;

	private bool bomb1;

	private bool bomb2;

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
		if (toPlayer.sqrMagnitude < 4f && ChargesSet)
		{
			missionComplete = true;
		}
		if (toPlayer.sqrMagnitude < 4f && !message && !ChargesSet)
		{
			message = true;
			MessageLabel.ShowMessage(TextsAndMessages.ObjectiveNotDone, true);
		}
		if (message && toPlayer.sqrMagnitude > 16f)
		{
			message = false;
		}
		// Both flags together latch ChargesSet, set ID flag 15, switch the music and enable
		// EnableOnChargesSet. This check runs before the single-bomb checks, so all of them fire
		// in one pass if both flags are already set.
		if (!ChargesSet && IDBools.GetBool(11) && IDBools.GetBool(12))
		{
			ChargesSet = true;
			IDBools.SetBool(15, true);
			Invoke("Message", 1.5f);
			AmbientSound.ChangeMusic(3, -1f, -1f);
			EnableOnChargesSet.SetActive(true);
		}
		if (!bomb1 && IDBools.GetBool(11))
		{
			bomb1 = true;
			Invoke("BombPlant", 0.5f);
			// Each charge plays this object's AudioSource once at the FX volume; the bomb1 and
			// bomb2 latches keep it from replaying.
			GetComponent<AudioSource>().volume = MySettings.FxVolume;
			GetComponent<AudioSource>().Play();
		}
		if (!bomb2 && IDBools.GetBool(12))
		{
			bomb2 = true;
			Invoke("BombPlant", 0.5f);
			GetComponent<AudioSource>().volume = MySettings.FxVolume;
			GetComponent<AudioSource>().Play();
		}
	}

	private void Message()
	{
		MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
	}

	private void BombPlant()
	{
		MessageLabel.ShowMessage("Bomb planted", true);
	}
}
