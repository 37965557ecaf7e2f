/*
 * At start MissionManager calls Init, RestoreCheckpoint and MissionInfo, then Evaluate every
 * frame; either cut-scene may be null.
 */
using UnityEngine;

public interface IMission {
	ICutScene CutSceneStart { get; }
	ICutScene CutSceneEnd { get; }
	MissionObjective[] Objectives { get; }
	void Init(MissionManager menager);
	void Evaluate();
	void RestoreCheckpoint(int checkpointNumber);
	void MissionInfo(UILabel briefingLabel, UISprite[] checkBoxSprites, UISprite[] checkTickSprites, UILabel[] objectiveLabels);
}
