/*
 * Completes level 3 when Mission, scheduled 0.6 seconds after Start, finds the player within 2
 * units of this object.
 */
using UnityEngine;

public class MissionCompleteL3 : MonoBehaviour, IEndMission
{
	public bool missionComplete;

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
		if ((Singles.Player.position - transform.position).sqrMagnitude < 4f)
		{
			missionComplete = true;
		}
	}
}
