/*
 * MissionManager polls it each frame after Evaluate; true completes the mission.
 */
using UnityEngine;

public interface IEndMission {
	bool IsMissionComplete();
}
