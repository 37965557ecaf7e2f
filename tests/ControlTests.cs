/*
 * Drives a loaded level through the test host's simulated touches, keys and axes, advancing frames
 * with Step or Run and asserting on look, movement, cover and corner state. Finger builds the
 * Touch values. Turned performs a whole one-finger swipe and returns the body yaw it caused, so
 * all three tests measure turning in normal play, in cover and at a corner the same way. Each test
 * adds its scene objects in the LoadLevel callback and clicks Continue before it uses the
 * controls.
 */
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
	/// <summary>
	/// Deltas default to zero, which is what a Began touch carries.
	/// </summary>
	static Touch Finger(int id, TouchPhase phase, float x, float y, float dx = 0, float dy = 0)
	{
		return new Touch { fingerId = id, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}

	/// <summary>
	/// Begins, moves and lifts one finger at (1000, 300) over three frames. The third step, with no
	/// touches, lets the release be handled before the yaw is read. The sensitivity is written to
	/// the static setting and stays there after the method returns.
	/// </summary>
	static float Turned(float sensitivity, float pixels = 50)
	{
		MySettings.lookSensivity = sensitivity;
		float yaw = Singles.Player.eulerAngles.y;
		Host.SetTouches(Finger(1, TouchPhase.Began, 1000, 300));
		Host.Step();
		Host.SetTouches(Finger(1, TouchPhase.Moved, 1000 + pixels, 300, pixels, 0));
		Host.Step();
		Host.SetTouches();
		Host.Step();
		// DeltaAngle gives the signed shortest difference, from -180 to 180, so a half turn can
		// come back with either sign; callers compare its absolute value.
		return Mathf.DeltaAngle(yaw, Singles.Player.eulerAngles.y);
	}

	[Fact]
	public void J20_MovingAndLooking_LookFollowsSensitivityJoystickWalksRunSneakSwitches()
	{
		UITouchZone runZone = null;
		LoadLevel(() =>
		{
			runZone = Obj<UISprite>("RunIcon").gameObject.AddComponent<UITouchZone>();
			var walk = runZone.gameObject.AddComponent<WalkRunSneak>();
			walk.bober = Obj<PlayerBob>("Bob", Find("Head"));
			walk.sway = Obj<WeaponLookSway>("Sway", Find("Holster"));
			Obj<PlayerCamera>("FollowCamera").player = Find("Player").transform;
			Obj<FPSInputControllerC>("Vehicle");
			var button = Obj<TouchButton>("KeyButton", Obj<Camera>("ButtonCamera").gameObject);
			button.PlaySound = false;
			Obj("Corner", button.gameObject);
		});
		Player.Pause();
		Assert.Equal(0, Time.timeScale);
		Assert.False(Player.IsLookON());
		Host.Click(Find("Continue"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Player.IsLookON() && Player.IsMotorON() && Player.IsHudON());

		// Both swipes are 50 pixels, so the asserts fix the rate at 0.1 degree per pixel per unit
		// of sensitivity: 50 × 0.1 × 1 = 5 and 50 × 0.1 × 2 = 10. Sensitivity stays at 2 for the
		// rest of the test.
		float slow = Turned(1), fast = Turned(2);
		Assert.Equal(5f, slow, 3);
		Assert.Equal(10f, fast, 3);
		Host.SetTouches(Finger(1, TouchPhase.Began, 1000, 300));
		Host.Step();
		// A 2000-pixel downward drag overshoots the pitch range, so the head's x angle must be
		// clamped at 80 degrees rather than follow the drag.
		Host.SetTouches(Finger(1, TouchPhase.Moved, 1000, 0, 0, -2000));
		Host.Step();
		Host.SetTouches();
		Assert.Equal(80f, Mathf.DeltaAngle(0, Player.playerComponents.headTrans.localEulerAngles.x), 3);

		// With zero yaw, forward is world +z, the only component the walk check measures.
		Singles.Player.eulerAngles = Vector3.zero;
		Vector3 start = Singles.Player.position;
		// A second finger at (200, 200), pushed 60 pixels up and held for one simulated second,
		// should carry the player about 4 units (3.8 to 4.1). The follow camera must then sit
		// exactly on the player.
		Host.SetTouches(Finger(2, TouchPhase.Began, 200, 200));
		Host.Step();
		Host.SetTouches(Finger(2, TouchPhase.Moved, 200, 260, 0, 60));
		Host.Run(1);
		Host.SetTouches();
		Host.Step();
		Assert.InRange((Singles.Player.position - start).z, 3.8f, 4.1f);
		Assert.Equal(Singles.Player.position, Find("FollowCamera").transform.position);

		// Clicks on the run icon step through sneak (forward speed capped at 1.2), then walk, then
		// run, starting from the level's initial state, and each mode has its own sprite. A Step
		// after each click lets the switch apply before the checks.
		Host.Click(runZone.gameObject);
		Host.Step();
		Assert.True(Player.playerInfo.isPlayerSneaking);
		Assert.Equal(1.2f, Player.playerComponents.motor.movement.maxForwardSpeed);
		Assert.Equal("Run_IkonN", runZone.GetComponent<UISprite>().spriteName);
		Host.Click(runZone.gameObject);
		Host.Step();
		Assert.False(Player.playerInfo.isPlayerRun || Player.playerInfo.isPlayerSneaking);
		Assert.Equal("iconWalk", runZone.GetComponent<UISprite>().spriteName);
		Host.Click(runZone.gameObject);
		Host.Step();
		Assert.True(Player.playerInfo.isPlayerRun);
		Assert.Equal("Run_Ikon", runZone.GetComponent<UISprite>().spriteName);

		// The button's key: held is pressed, the frame after release is a tap, and a press on the
		// next frame is no tap.
		var keyButton = Find("KeyButton").GetComponent<TouchButton>();
		Host.SetKey(keyButton.Pc_Alternative, true);
		Host.Step();
		Assert.True(keyButton.ButtonPresed);
		Host.SetKey(keyButton.Pc_Alternative, false);
		Host.Step();
		Assert.True(keyButton.ButtonTaped && !keyButton.ButtonPresed);
		Host.SetKey(keyButton.Pc_Alternative, true);
		Host.Step();
		Assert.False(keyButton.ButtonTaped);
		Host.SetKey(keyButton.Pc_Alternative, false);

		// Holding the Vertical axis at 1 for one second must move the vehicle the same 3.8 to 4.1
		// units along z as the joystick walk.
		var vehicle = Find("Vehicle");
		Host.SetAxis("Vertical", 1);
		Host.Run(1);
		Assert.InRange(vehicle.transform.position.z, 3.8f, 4.1f);
	}

	[Fact]
	public void J21_Cover_ButtonAtTheSpotMovesIntoCoverLeansOutAndLeaves()
	{
		PlayerCover cover = null;
		LoadLevel(() =>
		{
			Obj("FireButton", Find("HUD")).AddComponent<FireIcon>();
			Obj<CoverButton>("CoverButton", Find("HUD"));
			cover = Obj<PlayerCover>("Cover");
			// The cover sits at (0, 0, 5) without rotation, so the poses land at (-0.5, 0, 5) in
			// cover and (-0.5, 0, 5.6) leaning out. A maxYA of (45, 45) later appears as look
			// limits of (-45, 45).
			cover.transform.position = new Vector3(0, 0, 5);
			cover.coverTransA = Obj("CoverPose", cover.gameObject).transform;
			cover.coverTransA.localPosition = new Vector3(-0.5f, 0, 0);
			cover.transCoverOutA = Obj("LeanOutPose", cover.gameObject).transform;
			cover.transCoverOutA.localPosition = new Vector3(-0.5f, 0, 0.6f);
			Host.SetField(cover, "maxXA", new Vector2(30, 30));
			Host.SetField(cover, "maxYA", new Vector2(45, 45));
		});
		Host.Click(Find("Continue"));
		Host.Step();
		var button = Find("CoverButton");
		Assert.False(button.activeSelf);
		// At (-0.6, 0, 5) the player is 0.1 from the cover pose, close enough for the button to
		// show within half a second.
		Singles.Player.position = new Vector3(-0.6f, 0, 5);
		Host.Run(0.5f);
		Assert.True(button.activeSelf);

		Host.Click(button);
		Host.Run(1);
		Assert.True(MySettings.inCover);
		Assert.False(Find("FireButton").activeSelf);
		Assert.False(Player.playerComponents.motor.enabled);
		Assert.Equal(new Vector3(-0.5f, 0, 5), Singles.Player.position);
		Assert.False(Player.playerInfo.canPlayerFire);

		Host.SetTouches(new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2(1000, 300) });
		Host.Run(1);
		Assert.True(Player.playerInfo.canPlayerFire);
		Assert.Equal(new Vector3(-0.5f, 0, 5.6f), Singles.Player.position);
		Assert.Equal(new Vector2(-45, 45), Player.playerComponents.look.YMinAndMax);
		Host.SetTouches();
		MySettings.coverSensivity = 2;
		// At J20's rate, 600 pixels at sensitivity 2 would be 120 degrees. In cover the turn must
		// stop between 30 and 45.
		Assert.InRange(Turned(2, 600), 30f, 45f);

		Host.Click(button);
		Host.Run(1);
		Assert.False(MySettings.inCover);
		Assert.True(Player.playerComponents.motor.enabled);
		Assert.True(Find("FireButton").activeSelf);
		Assert.Equal(new Vector2(80, 80), Player.playerComponents.look.XMinAndMax);
		Assert.Equal(Vector2.zero, Player.playerComponents.look.YMinAndMax);
		// Entering cover again and then reloading checks that LoadLevel clears the static inCover
		// flag.
		Host.Click(button);
		Host.Run(1);
		Assert.True(MySettings.inCover);
		LoadLevel();
		Assert.False(MySettings.inCover);
	}

	[Fact]
	public void J22_CornerMode_IconNearAnOpenCornerPeepsSticksAndThenTurnsFreely()
	{
		CornerPick corner = null, behindDoor = null;
		LoadLevel(() =>
		{
			var icon = Obj<PickCornerAction>("CornerIcon", Find("HUD"));
			icon.peepIcon = Obj<UITouchZone>("Peep", icon.gameObject);
			icon.stickIcon = Obj<UITouchZone>("Stick", icon.gameObject);
			icon.stickRotationSpeed = 400;
			corner = Obj<CornerPick>("Corner");
			corner.transform.position = new Vector3(0, 0, 5);
			corner.PeekPoint = Obj("PeekPoint", corner.gameObject).transform;
			// Offsets from the corner at (0, 0, 5) put the peek point at (0.5, 1.7, 5.5), the
			// stick point at (0.3, 1.7, 5.3) with -10 degrees of pitch, and the stick position at
			// (0, 0, 4.7).
			corner.PeekPoint.localPosition = new Vector3(0.5f, 1.7f, 0.5f);
			corner.StickPoint = Obj("StickPoint", corner.gameObject).transform;
			corner.StickPoint.localPosition = new Vector3(0.3f, 1.7f, 0.3f);
			corner.StickPoint.localEulerAngles = new Vector3(-10, 0, 0);
			corner.StickPosition = Obj("StickPosition", corner.gameObject).transform;
			corner.StickPosition.localPosition = new Vector3(0, 0, -0.3f);
			behindDoor = Obj<CornerPick>("DoorCorner");
			behindDoor.transform.position = new Vector3(10, 0, 0);
			var door = Obj<OpenDoor>("Door");
			door.corners = new[] { behindDoor };
		});
		Host.Click(Find("Continue"));
		Host.Step();
		var icon = Find("CornerIcon");
		Assert.False(icon.activeSelf);

		// Standing 0.5 from the corner listed in the door's corners brings no icon, unlike the
		// same distance from the free corner below.
		Singles.Player.position = new Vector3(10, 0, 0.5f);
		Host.Run(0.3f);
		Assert.False(icon.activeSelf);

		Singles.Player.position = new Vector3(0, 0, 4.5f);
		Host.Step();
		Assert.True(icon.activeSelf);
		Host.Press(Find("Peep"), true);
		Host.Run(2);
		Assert.Equal(corner.PeekPoint.position, Singles.MainCamera.parent.position);
		Assert.False(Find("Luger").activeSelf);
		Assert.True(Singles.PlayersAditionalTriger.activeSelf);

		// While the player peeps, a swipe turns only the camera locally; the body's yaw must not
		// change.
		float bodyYaw = Singles.Player.eulerAngles.y;
		Turned(2, 200);
		Assert.Equal(bodyYaw, Singles.Player.eulerAngles.y);
		Assert.NotEqual(0f, Singles.MainCamera.localEulerAngles.y);

		Host.Press(Find("Peep"), false);
		Host.Step();
		Assert.True(Find("Luger").activeSelf);
		Assert.Equal(Vector3.zero, Singles.MainCamera.parent.localPosition);
		Assert.False(Singles.PlayersAditionalTriger.activeSelf);
		// 900 pixels × 0.1 × 2 is 180 degrees, so the whole swipe must reach the body, and the
		// camera must end aligned with it.
		Assert.Equal(180f, Mathf.Abs(Turned(2, 900)), 1);
		Assert.Equal(0f, Mathf.DeltaAngle(Singles.Player.eulerAngles.y, Singles.MainCamera.eulerAngles.y), 1);

		Host.Click(Find("Stick"));
		Host.Run(2);
		Assert.Equal(corner.StickPosition.position, Singles.Player.position);
		// Held, the look key leans the camera out to the slightly raised stick point.
		Host.SetKey(KeyCode.Y, true);
		Host.Run(2);
		Assert.Equal(corner.StickPoint.position, Singles.MainCamera.parent.position);
		Host.SetKey(KeyCode.Y, false);
		Host.Step();
		// A second click on Stick lets go, and turning is free again.
		Host.Click(Find("Stick"));
		Host.Step();
		Assert.Equal(180f, Mathf.Abs(Turned(2, 900)), 1);
		Assert.Equal(0f, Mathf.DeltaAngle(Singles.Player.eulerAngles.y, Singles.MainCamera.eulerAngles.y), 1);
	}
}
