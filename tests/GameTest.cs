// Objects are made as the start makes them: Scenes.Obj.
global using static Scenes;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with an empty world and its own preferences file.
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.Reset();
		MySettings.Pause = false;
		MissionManager.lastCheckPoint = 0;
		AlarmTrigger.IsAlarmOn = false;
		MySettings.curentTimeScale = 1;
		MySettings.MusicVolume = 1;
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
	}

	public void Dispose()
	{
		Host.Reset();
		if (File.Exists(Host.PrefsPath)) File.Delete(Host.PrefsPath);
	}

	// scene0 of the start, with what the test adds, loaded as the level to load and one frame run.
	protected static void LoadLevel(Action extra = null)
	{
		Scenes.Register();
		Host.RegisterScene("scene0", () => { Scenes.Scene0(); extra?.Invoke(); });
		MySettings.LevelToLoad = "scene0";
		Host.LoadScene("scene0");
		Host.Step();
	}

	protected static GameObject Find(string name) { return Host.Find(name); }

	// A shot in the soldier's head, as the player's gun deals it, and two frames.
	protected static void HeadShot(string soldier)
	{
		var victim = Find(soldier).GetComponent<EnamySoldier>();
		var hit = new RaycastHit { collider = Obj<BoxCollider>("Head", victim.gameObject), point = victim.transform.position };
		hit.collider.tag = "EnamyHead";
		victim.HitByBullet(ref hit, Vector3.forward, 10);
		Host.Frames(2);
	}

	// The log lines written while run runs.
	protected static List<string> Logged(Action run)
	{
		var log = new List<string>();
		Debug.logged += log.Add;
		try { run(); }
		finally { Debug.logged -= log.Add; }
		return log;
	}
}
