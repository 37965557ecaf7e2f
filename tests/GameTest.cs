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
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
	}

	public void Dispose()
	{
		Host.Reset();
		if (File.Exists(Host.PrefsPath)) File.Delete(Host.PrefsPath);
	}

	// An object under a parent, as a scene holds it.
	protected static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	protected static T Obj<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}
}
