/*
 * Checks HUD pieces, sound components and small scene helpers. Most tests add objects in the
 * LoadLevel callback so they exist before scene0's first frame. The tests then click Continue to
 * leave the paused briefing. After that they change player position, health, IDBools or statics
 * and advance time before asserting. The sound test builds its own world with two looping music
 * sources and effect sources.
 */
using UnityEngine;
using Xunit;

public class HudSoundSceneTests : GameTest
{
	// A quad whose uv spans one tile, as the digits' meshes are.
	static MeshRenderer Digit(string name, GameObject parent)
	{
		var go = Obj(name, parent);
		go.AddComponent<MeshFilter>().mesh.uv = new[] { new Vector2(0, 0), new Vector2(0.1f, 0), new Vector2(0, 1), new Vector2(0.1f, 1) };
		var r = go.AddComponent<MeshRenderer>();
		go.AddComponent<cyfra>();
		return r;
	}

	[Fact]
	public void J33_Hud_MessagesSubtitlesPointersAndCounters()
	{
		GameObject pointer = null, keyPointer = null;
		ShowPlayerHealth health = null;
		LoadLevel(() =>
		{
			Obj<UILabel>("Subtitle").gameObject.AddComponent<SubtitleLabel>();
			pointer = Obj("Pointer");
			pointer.transform.position = new Vector3(0, 2, 10);
			var p = pointer.AddComponent<Pointer>();
			p.ID = 6;
			p.Follow = Find("Soldier");
			Obj<MeshRenderer>("Arrow", pointer);
			pointer.AddComponent<PointerChangeOnDead>().soldier = Find("Soldier").GetComponent<EnamyAI>();
			var hint = Obj<PointerToKeyActivate>("KeyHint");
			hint.pointer = keyPointer = Obj("KeyPointer", null, false);
			health = Obj<ShowPlayerHealth>("Health");
			// The four digit objects are stored in public fields of Liczba, set by name through
			// reflection.
			foreach (string d in new[] { "tysO", "setkiO", "dziesO", "jedynkiO" })
				typeof(Liczba).GetField(d).SetValue(health, Digit(d, health.gameObject).gameObject);
			// Set before ShowFPS is created so the counter starts enabled.
			MySettings.ShowFPS = true;
			var fps = Obj<ShowFPS>("Fps");
			Host.SetField(fps, "label", Obj<UILabel>("FpsLabel", fps.gameObject));
		});
		Host.Click(Find("Continue"));
		var message = Find("Message").GetComponent<UILabel>();
		// The message takes the given text and colour; after 4 s its alpha is expected partly
		// faded.
		MessageLabel.ShowMessage("Hello", Color.red, false);
		Assert.Equal("Hello", message.text);
		Assert.Equal(Color.red, message.color);
		Host.Run(4);
		Assert.True(message.color.a < 1 && message.color.a > 0);

		SubtitleLabel.ShowText("Gestapo !");
		Assert.Equal("Gestapo !", Find("Subtitle").GetComponent<UILabel>().text);
		// An empty subtitle disables the label instead of showing blank text.
		SubtitleLabel.ShowText(string.Empty);
		Assert.False(Find("Subtitle").GetComponent<UILabel>().enabled);

		// After a frame, the pointer sits 2.2 above the soldier it follows, whatever its own
		// starting position.
		Host.Step();
		Assert.Equal(Find("Soldier").transform.position + new Vector3(0, 2.2f, 0), pointer.transform.position);
		// Setting the bool with the pointer's ID 6 hides it on the next frame.
		IDBools.SetBool(6);
		Host.Step();
		Assert.False(pointer.activeSelf);

		Find("KeyHint").SendMessage("DoorLocked");
		Assert.True(keyPointer.activeSelf);

		// With health 47, the leading two digit renderers are hidden and the other two show the
		// frames asserted below.
		Player.playerInfo.Health = 47;
		Host.Frames(3);
		Assert.False(Find("tysO").GetComponent<MeshRenderer>().enabled);
		Assert.False(Find("setkiO").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(3, Find("dziesO").GetComponent<cyfra>().Klatka);
		Assert.Equal(6, Find("jedynkiO").GetComponent<cyfra>().Klatka);
		Assert.Equal(new Vector2(0.6f, 0), Find("jedynkiO").GetComponent<MeshFilter>().mesh.uv[0]);

		Host.Run(0.6f);
		Assert.Equal("30", Find("FpsLabel").GetComponent<UILabel>().text);
		// Turning ShowFPS off deactivates the counter object on the next frame.
		MySettings.ShowFPS = false;
		Host.Step();
		Assert.False(Find("Fps").activeSelf);
	}

	[Fact]
	public void J34_Sound_MusicCrossFadesAndReturnsEffectsPlayAndFailureSlowsTime()
	{
		AudioClip[] clips = { new AudioClip { name = "Calm" }, new AudioClip { name = "Combat" } };
		AudioSource[] music = null;
		AudioClip door = new AudioClip { name = "Door" }, shot = new AudioClip { name = "Shot" };
		// Music and the death source are expected to play at this volume, 0.5.
		MySettings.MusicVolume = 0.5f;
		Host.Build(() =>
		{
			var go = Obj("Music");
			go.AddComponent<AudioSource>().loop = true;
			go.AddComponent<AudioSource>().loop = true;
			go.AddComponent<AmbientSound>().Clips = clips;
			music = go.GetComponents<AudioSource>();
			Obj<AudioSource>("Fx").gameObject.AddComponent<Audio2D>();
			Obj<Audio3D>("Audio3D").doorOpen = door;
			Obj<AudioSource>("Death").gameObject.AddComponent<AudioOnDeath>();
		});
		AmbientSound.StartPlay();
		Host.Run(11);
		Assert.Equal("Calm", music[0].clip.name);
		Assert.Equal(0.5f, music[0].volume);
		Assert.Equal(0.5f, Find("Death").GetComponent<AudioSource>().volume);

		// After 1.1 s clip 1 is current on the second source at 0.5 and the first source has
		// stopped. 13 s later the calm clip is back on the first source and the second is silent.
		AmbientSound.ChangeMusic(1, 2, 1);
		Host.Run(1.1f);
		Assert.Equal(1, AmbientSound.GetCurrentClipNum());
		Assert.Equal(0.5f, music[1].volume);
		Assert.False(music[0].isPlaying);
		Host.Run(13);
		Assert.Equal("Calm", music[0].clip.name);
		Assert.True(music[0].isPlaying);
		Assert.Equal(0, music[1].volume);

		// Mute fades the music to 0 within about a second.
		AmbientSound.Mute(1);
		Host.Run(1.1f);
		Assert.Equal(0, music[0].volume);

		Audio2D.PlayClip(shot);
		Assert.Equal(shot, Find("Fx").GetComponent<AudioSource>().clip);
		Assert.True(Find("Fx").GetComponent<AudioSource>().isPlaying);
		// Clips played at a point are recorded in AudioSource.playedAtPoint.
		Audio3D.PlayAtPoint(Vector3.zero, Clips.doorOpen);
		Assert.Contains(door, AudioSource.playedAtPoint);
		Assert.True(Find("Death").GetComponent<AudioSource>().ignoreListenerPause);

		// After 1 s only the listener volume has dropped, and time has not slowed; one more second
		// brings timeScale below 1.
		var fail = Obj<MissionFaliTimeSlow>("Fail");
		Host.Run(1);
		Assert.True(AudioListener.volume < 1);
		Assert.Equal(1, Time.timeScale);
		Host.Run(1);
		Assert.True(Time.timeScale < 1);
	}

	[Fact]
	public void J35_SceneTools_CullingParentingCopiesAndLookAt()
	{
		CulingSys room = null;
		MeshRenderer wall = null;
		GameObject floor = null;
		LoadLevel(() =>
		{
			room = Obj<CulingSys>("Room");
			// The trigger box of size 10 centred at z 30 spans z 25 to 35. The player at z 28 is
			// inside, so the wall renders; at z 0 it is outside, so the wall hides.
			room.transform.position = new Vector3(0, 0, 30);
			var box = room.gameObject.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(10, 10, 10);
			wall = Obj<MeshRenderer>("Wall", room.gameObject);
			var floorTrigger = Obj<CulingSysFlors>("FloorTrigger");
			floorTrigger.gameObject.AddComponent<BoxCollider>().isTrigger = true;
			floorTrigger.Floor = floor = Obj("Floor", null, false);
			var target = Obj("Anchor");
			var child = Obj<ParentToAtAwake>("Loose");
			child.Parent = target.transform;
			Obj("HideMe").AddComponent<HideAtStart>();
			var copy = Obj<CopyRotationY>("CopyYaw");
			copy.ObjToCopy = Find("Soldier").transform;
			Obj<LookAtPlayer>("Watcher").transform.position = new Vector3(0, 1.7f, 10);
			var lit = Obj<MeshRenderer>("Baked");
			// Expected uv2 is uv2 × scale + offset: (1·2 + 0.5, 1·2 + 0) = (2.5, 2).
			lit.lightmapScaleOffset = new Vector4(2, 2, 0.5f, 0);
			lit.gameObject.AddComponent<MeshFilter>().mesh.uv2 = new[] { new Vector2(1, 1) };
			lit.gameObject.AddComponent<BakeUV2>();
			Obj<Animator>("Rig").gameObject.AddComponent<setAnimatordata>().state = 3;
		});
		Host.Click(Find("Continue"));
		Host.Step();
		Assert.False(wall.enabled);
		Singles.Player.position = new Vector3(0, 0, 28);
		Host.Frames(2);
		Assert.True(wall.enabled);
		Singles.Player.position = new Vector3(0, 0, 0);
		Host.Frames(2);
		Assert.False(wall.enabled);

		Host.Trigger(Find("FloorTrigger"), Find("Player"));
		Assert.True(floor.activeSelf);
		Host.Trigger(Find("FloorTrigger"), Find("Player"), "Exit");
		Assert.False(floor.activeSelf);

		Assert.Same(Find("Anchor").transform, Find("Loose").transform.parent);
		Assert.False(Find("HideMe").activeSelf);
		// The yaw copied from the soldier is expected as 180, to one decimal.
		Assert.Equal(180f, Find("CopyYaw").transform.eulerAngles.y, 1);
		Assert.Equal(new Vector2(2.5f, 2), Find("Baked").GetComponent<MeshFilter>().mesh.uv2[0]);
		Assert.Equal(3, Find("Rig").GetComponent<Animator>().GetInteger("state"));
		Vector3 toCamera = Singles.MainCamera.position - Find("Watcher").transform.position;
		Assert.True(Vector3.Angle(Find("Watcher").transform.forward, toCamera) < 0.5f);
	}
}
