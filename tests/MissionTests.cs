/*
 * Runs scene0 through its mission flow: briefing, objectives, completion, failure by alarm, death
 * and restart, checkpoint unlocking and replay, and pause. Each test adds or reshapes objects in
 * the LoadLevel callback before the first frame. minfo fields are reached through Host.GetField or
 * Host.SetField. Reloading with LoadLevel is how a test checks what a restart keeps.
 * lastCheckPoint and the alarm flag are static and reset by GameTest.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	static Mission_0 Mission { get { return Find("Mission").GetComponent<Mission_0>(); } }

	[Fact]
	public void J12_MissionRun_InitBriefingCompletionFailAndDeath()
	{
		// No mission finished yet, so completing mission 0 is expected to store 0.
		MySettings.MissionsFinished = -1;
		LoadLevel(() =>
		{
			Find("Mission").transform.position = new Vector3(0, 0, -8);
			var minfo = Host.GetField<MissionBase.MInfo>(Mission, "minfo");
			// A null in the middle of the slots is expected to be dropped, leaving two.
			// ActiveWeapon 2 still points at the second real weapon, the luger.
			minfo.weaponSlots = new[] { minfo.weaponSlots[0], null, minfo.weaponSlots[1] };
			minfo.ActiveWeapon = 2;
		});

		Assert.Equal(2, PlayerClass.weaponSlots.Count);
		Assert.Equal(Guns.luger, PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun());
		Assert.Equal(16, PlayerClass.ammoParabellum);
		Assert.Equal(new Vector3(0, 0, -8), Singles.Player.position);
		// Loading opens the briefing paused at timeScale 0 with mission 0's texts, and the third
		// objective hidden.
		Assert.True(Find("PauseWindow").activeSelf);
		Assert.True(Find("Continue").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(TextsAndMessages.MissionBriefingL0, Find("BriefingText").GetComponent<UILabel>().text);
		Assert.Equal(TextsAndMessages.MissionObjectivesL0A, Find("ObjectiveText0").GetComponent<UILabel>().text);
		Assert.False(Find("Objective2").activeSelf);

		Host.Click(Find("Continue"));
		// The uniform and the headshot alone do not finish the mission; reaching z 19 does.
		Mission.GotUniform(true);
		HeadShot("Soldier");
		Assert.False(Find("NextMissionWindow").activeSelf);
		Singles.Player.position = new Vector3(0, 0, 19);
		Host.Frames(2);
		Assert.True(Find("NextMissionWindow").activeSelf);
		Host.ReloadPrefs();
		// Read with default -1 so a missing key would fail the assert.
		Assert.Equal(0, PlayerPrefs.GetInt("MissionsFinished", -1));
		// Next mission returns to Menu with the mission window open and mission 1 selected.
		Host.Click(Find("NextMissionButton"));
		Host.Frames(2);
		Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.True(Find("MissionWindow").activeSelf);
		Assert.Equal(1, MissionSelect.SelectedMission);

		LoadLevel();
		Host.Click(Find("Continue"));
		AlarmTrigger.IsAlarmOn = true;
		// The alarm fails the mission somewhere between 7.5 s and 8.5 s.
		Host.Run(7.5f);
		Assert.False(Find("RestartWindow").activeSelf);
		Host.Run(1);
		Assert.True(Find("RestartWindow").activeSelf);

		LoadLevel();
		// Death shows its window without a frame. Restart reloads scene0 within 12 frames with
		// health above 0.
		Player.playerInfo.Health = 0;
		Assert.True(Find("RestartWindowDead").activeSelf);
		Host.Click(Find("RestartMission2"));
		Host.Frames(12);
		Assert.Equal("scene0", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.True(Player.playerInfo.Health > 0);
		Assert.False(Find("RestartWindowDead").activeSelf);
	}

	[Fact]
	public void J13_LevelRules_EndWhenTheirConditionsHold()
	{
		MissionCompleteL5 l5 = null;
		MissionCompleteL2 l2 = null;
		LoadLevel(() =>
		{
			l5 = Obj<MissionCompleteL5>("L5");
			l5.gameObject.AddComponent<AudioSource>();
			l5.EnableOnChargesSet = Obj("Charges", null, false);
			l2 = Obj<MissionCompleteL2>("L2");
			l2.transform.position = new Vector3(10, 0, 0);
		});
		Host.Click(Find("Continue"));
		var message = Find("Message").GetComponent<UILabel>();
		// Standing at L2 with bool 4 unset shows ObjectiveNotDone; setting bool 4 completes it.
		Singles.Player.position = new Vector3(10, 0, 0);
		Host.Run(1);
		Assert.Equal(TextsAndMessages.ObjectiveNotDone, message.text);
		Assert.False(l2.IsMissionComplete());
		IDBools.SetBool(4);
		Host.Run(1);
		Assert.True(l2.IsMissionComplete());

		Singles.Player.position = Vector3.zero;
		// L5 needs both bools 11 and 12; the second also enables the charges object.
		IDBools.SetBool(11);
		Host.Run(1);
		Assert.False(l5.IsMissionComplete());
		IDBools.SetBool(12);
		Host.Run(1);
		Assert.True(l5.EnableOnChargesSet.activeSelf);
		Assert.True(l5.IsMissionComplete());
	}

	[Fact]
	public void J13_FailCounter_AlarmInsideTheBuildingFailsTheMission()
	{
		MissionFailL0 fail = null;
		LoadLevel(() => fail = Obj<MissionFailL0>("FailL0"));
		Host.Click(Find("Continue"));
		AlarmTrigger.IsAlarmOn = true;
		Host.Run(9);
		Assert.True(Find("RestartWindow").activeSelf);
	}

	[Fact]
	public void J14_Checkpoints_GlowWhenRatifiedAndReplayTheirActionsAfterUnlock()
	{
		GameObject condition = null;
		// Captured by the build callback, so changing it before the next LoadLevel gives the
		// checkpoint another Number.
		int number = 2;
		System.Action build = () =>
		{
			condition = Obj("Condition", null, false);
			var unlocker = Obj<CheckpointUnlockerO>("CheckpointUnlocker");
			var root = Obj("UnlockerRoot", unlocker.gameObject);
			Host.SetField(unlocker, "root", root);
			Host.SetField(unlocker, "errorWindow", Obj("ErrorWindow", root, false));
			Host.SetField(unlocker, "wheel", Obj("Wheel", root).transform);
			foreach (string label in new[] { "errorLabel", "errorLabel2", "youCan" })
				Host.SetField(unlocker, label, Obj<UILabel>(label, root));
			Host.SetField(unlocker, "unlockAnim", Obj("CheckpointUnlocked", null, false));
			var point = Obj<CollectableCheckPoint>("Checkpoint");
			point.Number = number;
			point.transform.position = new Vector3(0, 0, -1);
			point.gameObject.AddComponent<AudioSource>();
			Obj<ParticleSystem>("Glow", point.gameObject).main.loop.Equals(false);
			Host.SetField(Obj<Ratify_GoIsActive>("Ratify", point.gameObject), "MustBeActive", new[] { condition });
			var objectives = Obj<Ratify_ObjectivesDone>("RatifyObjectives", point.gameObject);
			Host.SetField(objectives, "mission", Find("Mission"));
			Host.SetField(objectives, "isComplete", new[] { false, false, false, true });
			Host.SetField(objectives, "isVisible", new[] { true });

			var actions = Obj("Checkpoint0");
			Obj<Action_Teleport>("Teleport", actions).transform.position = new Vector3(5, 0, 5);
			var ammo = Obj<Action_Ammo>("Ammo", actions);
			ammo.ammoParabellum = 40;
			var holster = Find("Holster").transform;
			ammo.weaponSlots = new[] { holster.Find("EmptyHand").GetComponent<Weapon>(), null, holster.Find("Mp40").GetComponent<Weapon>() };
			ammo.ActiveWeapon = 2;
			var done = Obj<Action_ObjectivesDone>("Objectives", actions);
			Host.SetField(done, "mission", Find("Mission"));
			Host.SetField(done, "isComplete", new[] { true, false, false, false, false });
			Host.SetField(done, "isVisible", new[] { true, true, false, true, false });
			Host.SetField(done, "color", new Color[5]);
			Host.GetField<MissionBase.MInfo>(Mission, "minfo").checkpoints = new[] { actions };
		};
		LoadLevel(build);
		Host.Click(Find("Continue"));
		condition.SetActive(true);
		Host.Run(0.5f);
		Assert.True(Find("Glow").GetComponent<ParticleSystem>().isPlaying);
		number = 1;
		LoadLevel(build);
		Host.Click(Find("Continue"));
		var checkpoint = Find("Checkpoint").GetComponent<CollectableCheckPoint>();
		var glow = Find("Glow").GetComponent<ParticleSystem>();
		Host.Run(0.5f);
		Assert.False(glow.isPlaying);
		Assert.False(checkpoint.IsValid());
		condition.SetActive(true);
		Host.Run(0.5f);
		Assert.True(glow.isPlaying);
		Assert.True(checkpoint.IsValid());
		// With no video ready, Command opens the unlocker's error window with its texts and leaves
		// lastCheckPoint at 0.
		checkpoint.Command();
		Assert.True(Find("UnlockerRoot").activeSelf);
		Assert.True(Find("ErrorWindow").activeSelf);
		Assert.Equal(TextsAndMessages.YouCanUnlockCheckpoint, Find("youCan").GetComponent<UILabel>().text);
		Assert.Equal(TextsAndMessages.CheckConnectivity, Find("errorLabel2").GetComponent<UILabel>().text);
		Assert.Equal(0, MissionManager.lastCheckPoint);

		// Root hidden and a video ready: Command unlocks directly, keeps the root hidden, sets
		// lastCheckPoint to the checkpoint's Number 1, and shows the unlock animation within 2.1
		// s.
		Find("UnlockerRoot").SetActive(false);
		GoogleAdMob.testVideoReady = true;
		checkpoint.Command();
		Assert.False(Find("UnlockerRoot").activeSelf);
		Assert.Equal(1, MissionManager.lastCheckPoint);
		Host.Run(2.1f);
		Assert.True(Find("CheckpointUnlocked").activeSelf);

		// Because lastCheckPoint is now 1, loading replays Checkpoint0's actions. These are the
		// teleport, 40 ammo, slots without the null with Mp40 active, and objective 0 complete.
		// The checkpoint already taken turns dead and hides its glow.
		LoadLevel(build);
		Assert.Equal(new Vector3(5, 0, 5), Singles.Player.position);
		Assert.Equal(40, PlayerClass.ammoParabellum);
		Assert.Equal(new[] { Guns.Empty, Guns.Mp40 }, PlayerClass.weaponSlots.ConvertAll(w => w.GetGun()));
		Assert.Equal(Guns.Mp40, PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun());
		Assert.True(Find("Mission").GetComponent<Mission_0>().Objectives[0].isComplete);
		Host.Run(0.5f);
		Assert.True(Find("Checkpoint").GetComponent<CollectableCheckPoint>().isDead);
		Assert.False(Find("Glow").activeSelf);
	}

	[Fact]
	public void J15_PauseEscapeAndMessages()
	{
		LoadLevel();
		Assert.True(Find("Continue").activeInHierarchy);
		Host.Click(Find("Continue"));
		Assert.False(Find("PauseWindow").activeSelf);
		Host.Click(Find("PauseButton"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Player.playerComponents.look.enabled);
		Assert.False(Player.playerComponents.motor.enabled);
		Assert.True(Find("PauseWindow").activeSelf);
		Assert.True(Find("Buttons").activeSelf);
		Assert.False(Find("Continue").activeSelf);
		Assert.False(Find("HUD").activeSelf);

		Host.Click(Find("Resume"));
		Assert.False(Find("PauseWindow").activeSelf);
		Assert.True(Find("HUD").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Host.SetKey(KeyCode.Escape, true);
		Host.Step();
		Assert.True(Find("PauseWindow").activeSelf);
		Host.SetKey(KeyCode.Escape, false);
		Host.Click(Find("Resume"));

		bool notified = false;
		Menus.ShowMessageButton().Notifi += () => notified = true;
		Menus.ShowMessage("text", "caption");
		Assert.True(MySettings.Pause);
		Assert.Equal("caption", Find("Caption").GetComponent<UILabel>().text);
		Host.Click(Find("MessageOk"));
		Assert.False(MySettings.Pause);
		Assert.False(Find("MessageWindow").activeSelf);
		Assert.True(notified);

		Host.RegisterScene("Menu", () => { });
		Host.Click(Obj<MissionEndMainMenu>("MainMenuButton").gameObject);
		Host.Step();
		Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void MissionManager_EndsOnceAndReplaysCheckpointsBelowTheNumberInOrder()
	{
		LoadLevel(() =>
		{
			var end = Obj<MissionCompleteL3>("End");
			end.transform.position = new Vector3(50, 0, 0);
			var cps = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				cps[i] = Obj("Checkpoint" + i);
				Obj<Action_Teleport>("Teleport", cps[i]).transform.position = new Vector3(i + 1, 0, 0);
			}
			Host.GetField<MissionBase.MInfo>(Mission, "minfo").checkpoints = cps;
		});
		// RestoreCheckpoint(2) replays Checkpoint0 and then Checkpoint1. The later teleport wins,
		// at i + 1 = 2. RestoreCheckpoint(0) replays none, so the position stays put.
		Find("Mission").GetComponent<Mission_0>().RestoreCheckpoint(2);
		Assert.Equal(new Vector3(2, 0, 0), Singles.Player.position);
		Find("Mission").GetComponent<Mission_0>().RestoreCheckpoint(0);
		Assert.Equal(new Vector3(2, 0, 0), Singles.Player.position);

		Host.Click(Find("Continue"));
		// endMission is set through reflection to the L3 rule placed at x 50.
		Host.SetField(Find("MissionManager").GetComponent<MissionManager>(), "endMission", Find("End").GetComponent<MissionCompleteL3>());
		Singles.Player.position = new Vector3(50, 0, 0);
		Host.Run(1);
		Assert.True(Find("NextMissionWindow").activeSelf);
		// Once the mission is complete, a later failure or death is expected to open neither
		// restart window.
		MissionManager.MissionFail();
		Player.playerInfo.Health = 0;
		Assert.False(Find("RestartWindow").activeSelf);
		Assert.False(Find("RestartWindowDead").activeSelf);
	}
}
