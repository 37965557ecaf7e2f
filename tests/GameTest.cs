// Objects are made as the start makes them: Scenes.Obj.
global using static Scenes;
using System;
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
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
	}

	public void Dispose()
	{
		Host.Reset();
		if (File.Exists(Host.PrefsPath)) File.Delete(Host.PrefsPath);
	}

	// scene0 of the start, with what the test adds, loaded and one frame run.
	protected static void LoadLevel(Action extra = null)
	{
		Scenes.Register();
		Host.RegisterScene("scene0", () => { Scenes.Scene0(); extra?.Invoke(); });
		Host.LoadScene("scene0");
		Host.Step();
	}

	protected static GameObject Find(string name) { return Host.Find(name); }

	protected static readonly string[] Bones = { "Base", "Pelvis", "LThigh", "LCalf", "LFoot", "RThigh", "RCalf", "RFoot", "Spine1",
		"Spine2", "Spine3", "Spine4", "Ribcage", "Neck1", "Neck2", "Head", "LCollarbone", "LUpperarm", "LForearm", "LPalm",
		"RCollarbone", "RUpperarm", "RForearm", "RPalm" };

	// A dead body as its prefab holds it: bones, rigid bodies on the ribcage and head, the four
	// skins, and the uniform to take from it.
	protected static PoseDoll Doll(string name, Vector3 position)
	{
		var root = Obj(name);
		root.transform.position = position;
		var doll = root.AddComponent<PoseDoll>();
		foreach (string bone in Bones) Host.SetField(doll, bone, Obj(bone, root).transform);
		doll.Spine4.gameObject.AddComponent<Rigidbody>();
		doll.Head.gameObject.AddComponent<Rigidbody>();
		doll.normalSkinn = Obj<SkinnedMeshRenderer>("Skin", root);
		doll.normalSkinnL = Obj<SkinnedMeshRenderer>("SkinL", root);
		doll.nudeSkinn = Obj<SkinnedMeshRenderer>("Nude", root);
		doll.nudeSkinnL = Obj<SkinnedMeshRenderer>("NudeL", root);
		Host.SetField(doll, "soldiers", MissionManager.Soldiers);
		var uniform = Obj<CollectableUniform>("Uniform", root);
		uniform.enabled = false;
		return doll;
	}
}
