using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// One per level scene: starts the level's mission (loadout, checkpoint, start cut-scene, briefing),
// evaluates it every frame, and ends it: complete (end cut-scene, next-mission window), failed
// (restart window) or with the player dead (restart-dead window).
public class MissionManager : MonoBehaviour {
	public static bool DontTeleport;
	/// <summary>
	/// The checkpoints unlocked in this level; its checkpoints below this number replay at start.
	/// </summary>
	public static int lastCheckPoint;
	public static List<EnamySoldier> Soldiers = new List<EnamySoldier>();

	static MissionManager instance;
	static string checkPointLevel;

	/// <summary>
	/// The object holding the level's IMission and/or IEndMission.
	/// </summary>
	[SerializeField]
	GameObject mission;
	[SerializeField]
	UILabel briefingLabel;
	[SerializeField]
	UISprite[] checkBoxSprites;
	[SerializeField]
	UISprite[] checkTickSprites;
	[SerializeField]
	UILabel[] objectiveLabels;

	IMission iMission;
	IEndMission endMission;
	bool started;
	bool ended;

	void Awake() {
		instance = this;
		Soldiers.Clear();
		PlayerClass.weaponSlots.Clear();
		CollectableCheckPoint.HigestRatifyCheckPoint = 0;
		MySettings.inCover = false;
		string level = SceneManager.GetActiveScene().name;
		if (checkPointLevel != level) {
			checkPointLevel = level;
			lastCheckPoint = 0;
		}
		iMission = mission.GetComponent<IMission>();
		endMission = mission.GetComponent<IEndMission>();
	}

	void OnDestroy() {
		instance = null;
	}

	IEnumerator Start() {
		Player.playerInfo.OnHealthChange += OnHealthChange;
		if (iMission != null) {
			iMission.Init(this);
			iMission.RestoreCheckpoint(lastCheckPoint);
			ICutScene cutScene = iMission.CutSceneStart;
			if (cutScene != null) {
				cutScene.Play();
				yield return new WaitForSeconds(cutScene.Lenght);
				cutScene.Clean();
				Player.playerComponents.WeaponCamera.gameObject.SetActive(true);
				Player.playerComponents.playerTrans.gameObject.SetActive(true);
				HUD.Enable();
			}
			ButtonSettings.ShowBriefing();
			iMission.MissionInfo(briefingLabel, checkBoxSprites, checkTickSprites, objectiveLabels);
		}
		started = true;
	}

	void Update() {
		if (!started || ended)
			return;
		if (iMission != null)
			iMission.Evaluate();
		if (!ended && endMission != null && endMission.IsMissionComplete())
			MissionComplete();
	}

	void OnHealthChange(float health) {
		if (health > 0 || ended)
			return;
		ended = true;
		Menus.ShowRestartWindowDead();
	}

	public static void MissionComplete() {
		if (instance.ended)
			return;
		instance.ended = true;
		instance.StartCoroutine(instance.EndCutScene());
	}

	IEnumerator EndCutScene() {
		ICutScene cutScene = iMission != null ? iMission.CutSceneEnd : null;
		if (cutScene != null) {
			cutScene.Play();
			yield return new WaitForSeconds(cutScene.Lenght);
		}
		Menus.ShowNextMissionWindow();
	}

	public static void MissionFail() {
		if (instance.ended)
			return;
		instance.ended = true;
		Menus.ShowRestartWindow();
	}

	public static void UnlockCheckpoint(int number) {
		lastCheckPoint = number;
	}
}
