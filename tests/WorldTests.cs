/*
 * Checks doors, scene triggers, cut scenes and the tutorial on a loaded level. Objects are built
 * in the LoadLevel callback or later with Host.Build, private fields the scene would normally hold
 * are set by reflection, and triggers are fired with Host.Trigger. Time advances through Host.Run,
 * Host.Step and Host.Frames, and the asserts check activation, transforms, the shared Message
 * label and static player state.
 */
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	/// <summary>
	/// Creates a named object at the given position, or the origin by default, with a box collider
	/// set as a trigger so behaviours added to it can be sent enter, stay and exit calls.
	/// </summary>
	static GameObject Trigger(string name, Vector3 position = default(Vector3))
	{
		var go = Obj(name);
		go.transform.position = position;
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	/// <summary>
	/// Text of the shared Message label, which several behaviours write to.
	/// </summary>
	static string Message { get { return Find("Message").GetComponent<UILabel>().text; } }

	[Fact]
	public void J29_Doors_LockedHingeRefusesOpenDoorSwingsAndClosesBlockAndShootLock()
	{
		OpenDoorHinge hinge = null;
		OpenDoor door = null;
		LoadLevel(() =>
		{
			hinge = Obj<OpenDoorHinge>("HingeDoor");
			hinge.transform.position = new Vector3(0, 0, 1);
			hinge.gameObject.AddComponent<AudioSource>();
			var leaf = Obj("Leaf", hinge.gameObject);
			// The hinge joint and rigidbody live on a child leaf and are injected by reflection.
			// TimeToBeOpened 2 sets the auto-close time checked below.
			Host.SetField(hinge, "hJoint", leaf.AddComponent<HingeJoint>());
			Host.SetField(hinge, "rigi", leaf.AddComponent<Rigidbody>());
			hinge.TimeToBeOpened = 2;
			// The lock message is a key hint whose pointer starts inactive, so an active pointer
			// shows the locked branch ran.
			var hint = Obj<PointerToKeyActivate>("KeyHint");
			hint.pointer = Obj("KeyPointer", null, false);
			Host.SetField(hinge, "LockMassage", hint.gameObject);

			// A second, plain door sits 20 units away with a trigger that soldiers can use. The
			// soldier gets a capsule collider for that trigger.
			door = Obj<OpenDoor>("Door");
			door.transform.position = new Vector3(20, 0, 0);
			door.door = Obj("Wing", door.gameObject).transform;
			door.TimeToBeOpened = 2;
			Obj<BoxCollider>("DoorBlock", door.gameObject);
			var soldierDoor = Trigger("SoldierDoorTrigger", new Vector3(20, 0, 0));
			soldierDoor.AddComponent<OpenDoorEnamySoldier>().door = door;
			Find("Soldier").AddComponent<CapsuleCollider>();
		});
		Host.Click(Find("Continue"));
		hinge.DoorLocked = true;
		// When locked, Command shows NeedKey, reveals the key pointer and leaves the door shut.
		hinge.Command();
		Assert.Equal(TextsAndMessages.NeedKey, Message);
		Assert.True(Find("KeyPointer").activeSelf);
		Assert.False(hinge.isOpen);

		hinge.DoorLocked = false;
		// When unlocked, Command opens the door with the joint axis at -up and offers CloseDoor.
		// With the player 10 units back, a 2.5 s run passes TimeToBeOpened 2, so the door closes
		// and the leaf's rigidbody becomes kinematic.
		hinge.Command();
		Assert.True(hinge.isOpen);
		Assert.Equal(-Vector3.up, Find("Leaf").GetComponent<HingeJoint>().axis);
		Assert.Equal(TextsAndMessages.CloseDoor, hinge.CommName);
		Singles.Player.position = new Vector3(0, 0, -10);
		Host.Run(2.5f);
		Assert.False(hinge.isOpen);
		Assert.True(Find("Leaf").GetComponent<Rigidbody>().isKinematic);

		// A soldier entering the trigger swings the wing to 100° within 1.5 s. Four seconds later
		// it is shut; DeltaAngle folds a reading of 360° to 0 so either reading passes.
		Host.Trigger(Find("SoldierDoorTrigger"), Find("Soldier"));
		Host.Run(1.5f);
		Assert.True(door.doorOpened);
		Assert.Equal(100f, door.door.localEulerAngles.y, 1);
		Host.Run(4);
		Assert.False(door.doorOpened);
		Assert.Equal(0f, Mathf.DeltaAngle(0, door.door.localEulerAngles.y), 1);
		// A soldier staying at a locked door tells the player nothing.
		door.DoorLocked = true;
		Find("Message").GetComponent<UILabel>().text = "";
		Host.Trigger(Find("SoldierDoorTrigger"), Find("Soldier"), "Stay");
		Assert.Equal("", Message);

		GameObject blocker = null, leaf2 = null, lockObject = null;
		Animation doorAnimation = null;
		// Host.Build adds objects to the running level. The block trigger is tied to the hinge
		// door, the shoot lock gets its animations, blocker, effect and audio, and the cut-scene
		// door starts disabled.
		Host.Build(() =>
		{
			var block = Trigger("BlockTrigger").AddComponent<BlockDoor>();
			Host.SetField(block, "door", hinge);
			Host.SetField(block, "doorAnim", block.gameObject.AddComponent<Animator>());
			Host.SetField(block, "unter", Obj("Unter", null, false));
			Host.SetField(block, "doorAudio", Obj<AudioSource>("DoorAudio"));
			Host.SetField(block, "unterAudio", Obj<AudioSource>("UnterAudio"));
			Host.SetField(block, "collObj", blocker = Obj("Blocker", null, false));
			var shootLock = Obj<ShootLock>("Lock");
			lockObject = shootLock.gameObject;
			Host.SetField(shootLock, "animationDoor", doorAnimation = Obj<Animation>("LockedDoor"));
			Host.SetField(shootLock, "animationLocker", Obj<Animation>("Locker"));
			Host.SetField(shootLock, "blocker", Obj("LockBlocker"));
			Host.SetField(shootLock, "fx", Obj("LockFx", null, false));
			Host.SetField(shootLock, "asource", Obj<AudioSource>("LockAudio"));
			Host.SetField(shootLock, "rico", Obj<AudioSource>("Rico"));
			var opener = Obj<DoorOpenCutScene>("CutSceneDoor");
			opener.enabled = false;
		});
		// After two player entries and a step, the hinge is marked dead and the blocker and Unter
		// appear. After 3.1 s the trigger object is inactive.
		Host.Trigger(Find("BlockTrigger"), Find("Player"));
		Host.Trigger(Find("BlockTrigger"), Find("Player"));
		Host.Step();
		Assert.True(hinge.isDead);
		Assert.True(blocker.activeSelf);
		Assert.True(Find("Unter").activeSelf);
		Host.Run(3.1f);
		Assert.False(Find("BlockTrigger").activeSelf);

		// A default RaycastHit is enough for the lock: it plays the door animation, shows the
		// effect and deactivates itself.
		var hit = new RaycastHit();
		lockObject.GetComponent<IBullet>().HitByBullet(ref hit);
		Assert.True(doorAnimation.isPlaying);
		Assert.True(Find("LockFx").activeSelf);
		Assert.False(lockObject.activeSelf);

		var cutSceneDoor = Find("CutSceneDoor").GetComponent<DoorOpenCutScene>();
		// Once enabled, the cut-scene door reaches 90° yaw within 2 s and then disables itself.
		cutSceneDoor.enabled = true;
		Host.Run(2);
		Assert.Equal(90f, cutSceneDoor.transform.eulerAngles.y, 1);
		Assert.False(cutSceneDoor.enabled);
	}

	[Fact]
	public void J30_Triggers_PlayerEntryShowsEnablesActivatesAndTurns()
	{
		GameObject toEnable = null, toDisable = null, runner = null, late = null, watched = null, shown = null, called = null;
		LoadLevel(() =>
		{
			Trigger("Hint").AddComponent<MessageTrigger>().Text = "Hide here";
			var go = Trigger("Switch").AddComponent<TriggerGOEnable>();
			go.toEnable = new[] { toEnable = Obj("Enable", null, false) };
			go.toDisable = new[] { toDisable = Obj("Disable") };
			var runners = Trigger("Runners").AddComponent<TriggerRunner2>();
			// Delays are 0.5 s and 1 s. At 0.7 s only the first runner is active, and by 1.7 s
			// both are.
			runners.Soldiers = new[] { runner = Obj("RunnerA", null, false), late = Obj("RunnerB", null, false) };
			runners.Deleys = new[] { 0.5f, 1f };
			var turn = Trigger("Turn").AddComponent<TriggerRotateToPlayer>();
			turn.soldiers = new[] { Find("Soldier") };
			var activator = Trigger("Activator").AddComponent<SoldierActivator>();
			activator.SoldierToActivate = Obj("Guard");
			var onDead = Obj<TriggerOnDead>("OnDead");
			// OnDead watches the soldier's AI and OnHurt watches its soldier component. Each has
			// an inactive object to activate.
			onDead.SoldierToWatch = Find("Soldier").GetComponent<EnamyAI>();
			onDead.SoldiersToActivate = new[] { watched = Obj("Avenger", null, false) };
			var onHurt = Obj<TriggerOnHert>("OnHurt");
			onHurt.SoldierToWatch = Find("Soldier").GetComponent<EnamySoldier>();
			onHurt.SoldiersToActivate = new[] { called = Obj("Helper", null, false) };
			// The mesh under Room is what the player's entry and exit toggle.
			var prst = Trigger("Room").AddComponent<Prst>();
			shown = Obj<MeshRenderer>("RoomMesh", prst.gameObject).gameObject;
		});
		Host.Click(Find("Continue"));
		var player = Find("Player");
		// With the player at (3,0,0), the turn trigger below has a known direction.
		Singles.Player.position = new Vector3(3, 0, 0);
		Assert.False(Find("Guard").activeSelf);

		// After a step the hint writes its text, and Find then returns null for it, while inactive
		// objects are still found elsewhere.
		Host.Trigger(Find("Hint"), player);
		Host.Step();
		Assert.Equal("Hide here", Message);
		Assert.Null(Find("Hint"));

		// Entry by the soldier does nothing; only the player's entry enables one object and
		// disables the other.
		Host.Trigger(Find("Switch"), Find("Soldier"));
		Assert.False(toEnable.activeSelf);
		Host.Trigger(Find("Switch"), player);
		Assert.True(toEnable.activeSelf);
		Assert.False(toDisable.activeSelf);

		Host.Trigger(Find("Runners"), player);
		Host.Run(0.7f);
		Assert.True(runner.activeSelf);
		Assert.False(late.activeSelf);
		Host.Run(1);
		Assert.True(late.activeSelf);

		Host.Trigger(Find("Turn"), player);
		// The expected yaw is the angle from forward to (3,0,-10), about 163.3°, taken as the
		// soldier-to-player direction. The unsigned Vector3.Angle matches the yaw here because the
		// x part is positive.
		Assert.Equal(Vector3.Angle(Vector3.forward, new Vector3(3, 0, -10)), Find("Soldier").transform.eulerAngles.y, 1);

		Host.Trigger(Find("Activator"), player);
		Assert.True(Find("Guard").activeSelf);

		Host.Trigger(Find("Room"), player);
		Assert.True(shown.activeSelf);
		Host.Trigger(Find("Room"), player, "Exit");
		Assert.False(shown.activeSelf);

		var soldier = Find("Soldier").GetComponent<EnamySoldier>();
		// The hit is on a child box tagged EnamySoldier at the soldier's position. One bullet of 5
		// damage leaves 24 health, which fires OnHurt but not OnDead.
		var hit = new RaycastHit { collider = Obj<BoxCollider>("Chest", soldier.gameObject), point = soldier.transform.position };
		hit.collider.tag = "EnamySoldier";
		Host.Step();
		Assert.False(called.activeSelf);
		soldier.HitByBullet(ref hit, Vector3.forward, 5);
		Host.Step();
		Assert.Equal(24, soldier.Health);
		Assert.True(called.activeSelf);
		Assert.False(watched.activeSelf);

		// Marking the AI as not alive activates the avenger after one step.
		soldier.ai.isAlive = false;
		Host.Step();
		Assert.True(watched.activeSelf);
	}

	[Fact]
	public void J31_CutScenes_StartCutSceneTakesTheCameraAndGivesItBackFaderFades()
	{
		Fader fader = null;
		LoadLevel(() =>
		{
			// The cut scene sits at (40,0,0) with an animated camera rig. It is registered through
			// reflection as the mission's start cut scene, and the fader starts transparent.
			var cut = Obj<CutSceneL1Start>("CutScene", null, false);
			var rig = Obj("CutCamera", cut.gameObject);
			rig.AddComponent<Animation>();
			Host.SetField(cut, "cameraParent", rig.transform);
			cut.transform.position = new Vector3(40, 0, 0);
			Host.GetField<MissionBase.MInfo>(Find("Mission").GetComponent<Mission_0>(), "minfo").cutSceneStart = cut.gameObject;
			fader = Obj<Fader>("Fader");
			fader.fader = Obj<UITexture>("FaderTexture");
			fader.fader.color = new Color(0, 0, 0, 0);
		});
		// Right after loading, the main camera hangs from the rig, the player and HUD are off, the
		// rig animation plays and the pause window is hidden.
		Assert.Same(Find("CutCamera").transform, Singles.MainCamera.parent);
		Assert.False(Find("Player").activeSelf);
		Assert.False(Find("HUD").activeSelf);
		Assert.True(Find("CutCamera").GetComponent<Animation>().isPlaying);
		Assert.False(Find("PauseWindow").activeSelf);
		// By 8.1 s the camera is back under CameraParent at local zero, awareness is 0, the scene
		// is off and the pause window shows.
		Host.Run(8.1f);
		Assert.Equal(0f, Find("Awareness").GetComponent<UISlider>().value);
		Assert.Same(Find("CameraParent").transform, Singles.MainCamera.parent);
		Assert.Equal(Vector3.zero, Singles.MainCamera.localPosition);
		Assert.True(Find("Player").activeSelf);
		Assert.False(Find("CutScene").activeSelf);
		Assert.True(Find("PauseWindow").activeSelf);

		Host.Click(Find("Continue"));
		Fader.MakeBlack();
		Assert.Equal(Color.black, fader.fader.color);
		// The asserted alphas fit a rate of 2 per second: 1 − 2 × 0.25 = 0.5, and 0 by 0.55 s.
		// FadeOut(1) then reaches 1 within 1.1 s, and MakeWhite sets alpha to 0.
		Fader.FadeIn(2);
		Host.Run(0.25f);
		Assert.Equal(0.5f, fader.fader.color.a, 1);
		Host.Run(0.3f);
		Assert.Equal(0f, fader.fader.color.a);
		Fader.FadeOut(1);
		Host.Run(1.1f);
		Assert.Equal(1f, fader.fader.color.a);
		Fader.MakeWhite();
		Assert.Equal(0f, fader.fader.color.a);

		// Preparing for a cut scene hides the player and disables the FPS camera. Coming back
		// restores the player and the HUD.
		Player.PrepareForCutScene();
		Assert.False(Find("Player").activeSelf);
		Assert.False(Player.playerComponents.FpsCamera.enabled);
		Player.BackFromCutScene();
		Assert.True(Find("Player").activeSelf);
		Assert.True(Player.IsHudON());

		// An entry cut scene with no loading screen holds the player out for its steps, then
		// gives him back and ends.
		LoadLevel(() =>
		{
			var enter = Obj<CutSceneEnter>("CutSceneEnter");
			// The entry scene has an empty forceShow list.
			Obj<CutSceneL2Start>("EnterScene", enter.gameObject).forceShow = new CulingSys2[0];
			enter.WeaponCamera = Find("WeaponCamera");
			enter.Hud = Find("HUD");
			enter.Player = Find("Player");
		});
		Assert.False(Find("Player").activeSelf);
		// Five frames bring the player back, return the camera to CameraParent and deactivate the
		// entry object.
		Host.Frames(5);
		Assert.True(Find("Player").activeSelf);
		Assert.Same(Find("CameraParent").transform, Singles.MainCamera.parent);
		Assert.False(Find("CutSceneEnter").activeSelf);
	}

	[Fact]
	public void J32_Training_LessonsRunInOrderShowTheirHudAndSkipEndsThemAndFreesThePlayer()
	{
		TutorialManager manager = null;
		GameObject[] groups = new GameObject[5];
		LoadLevel(() =>
		{
			manager = Obj<TutorialManager>("Tutorial");
			// Five HUD groups under HUD are passed to the manager, which switches them per lesson.
			for (int i = 0; i < 5; i++) groups[i] = Obj("HudGroup" + i, Find("HUD"));
			Host.SetField(manager, "hudGroups", groups);
			// Lesson 1 points at a tower at (30,0,0), along +x from the player.
			var look = Obj<tut01>("Lesson1", null, false);
			look.tospot = Obj<MeshRenderer>("Tower");
			look.tospot.transform.position = new Vector3(30, 0, 0);
			foreach (string f in new[] { "uiRoot_01", "window", "lookArea" }) Host.SetField(look, f, Obj(f + "1", null, false));
			Host.SetField(look, "label_1", Obj<UILabel>("Lesson1Text1"));
			Host.SetField(look, "label_2", Obj<UILabel>("Lesson1Text2"));
			// Lesson 2 places the player at (0,0,-20), with its pointer 5 units ahead at z = -15.
			var walk = Obj<tut03>("Lesson2", null, false);
			walk.transform.position = new Vector3(0, 0, -20);
			walk.pointer1 = Obj("Pointer1", null, false);
			walk.pointer1.transform.position = new Vector3(0, 0, -15);
			foreach (string f in new[] { "uiRoot_03", "moveArea", "window" }) Host.SetField(walk, f, Obj(f + "2", null, false));
			Host.SetField(walk, "label_1", Obj<UILabel>("Lesson2Text1"));
			Host.SetField(walk, "label_2", Obj<UILabel>("Lesson2Text2"));
			Host.SetField(manager, "lessons", new[] { look.gameObject, walk.gameObject, Obj("Lesson3", null, false) });
			Obj<skipTutorial>("Skip");
		});
		Host.Click(Find("Continue"));
		// After one step, lesson 1 and HUD group 0 are active.
		Host.Step();
		Assert.True(Find("Lesson1").activeSelf);
		Assert.False(Find("Lesson2").activeSelf);
		Assert.True(groups[0].activeSelf);
		Assert.False(groups[1].activeSelf);
		Host.Run(0.6f);
		// Pressing Ok and waiting 2 s does not finish lesson 1. Turning the player to 90° yaw,
		// toward the tower, does finish it within 1 s: TutorialNumber becomes 1, lesson 2 starts
		// and the player is moved to (0,0,-20).
		Find("Lesson1").SendMessage("Ok");
		Host.Run(2);
		Assert.True(Find("Lesson1").activeSelf);
		Singles.Player.eulerAngles = new Vector3(0, 90, 0);
		Host.Run(1);
		Assert.Equal(1, TutorialManager.TutorialNumber);
		Assert.False(Find("Lesson1").activeSelf);
		Assert.True(Find("Lesson2").activeSelf);
		Assert.Equal(new Vector3(0, 0, -20), Singles.Player.position);

		// 1.6 s into lesson 2 both look and motor are off. Skip ends the lesson and shows HUD
		// group 4.
		Host.Run(1.6f);
		Assert.False(Player.IsLookON() || Player.IsMotorON());
		Host.Click(Find("Skip"));
		Host.Step();
		Assert.False(Find("Lesson2").activeSelf);
		Assert.True(groups[4].activeSelf);
		// Finger 2 dragged 60 pixels up from (200,200) for 1 s moves the player past z = -17.
		// Finger 1 dragged 50 pixels from (1000,300) changes the yaw, and by then the manager is
		// disabled.
		Host.SetTouches(new Touch { fingerId = 2, phase = TouchPhase.Began, position = new Vector2(200, 200) });
		Host.Step();
		Host.SetTouches(new Touch { fingerId = 2, phase = TouchPhase.Moved, position = new Vector2(200, 260) });
		Host.Run(1);
		Host.SetTouches();
		Assert.True(Singles.Player.position.z > -17);
		Host.SetTouches(new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2(1000, 300) });
		Host.Step();
		Host.SetTouches(new Touch { fingerId = 1, phase = TouchPhase.Moved, position = new Vector2(1050, 300), deltaPosition = new Vector2(50, 0) });
		Host.Step();
		Host.SetTouches();
		Assert.NotEqual(0f, Singles.Player.eulerAngles.y);
		Assert.False(manager.enabled);
	}
}
