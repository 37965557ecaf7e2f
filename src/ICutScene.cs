/*
 * MissionManager plays it, waits Lenght seconds, then calls Clean.
 */
using UnityEngine;

public interface ICutScene {
	Transform CameraParent { get; }
	float Lenght { get; }
	void Play();
	void Clean();
}
