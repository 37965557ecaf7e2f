// Engine stand-in: time, random numbers, input (set by the host), screen, application, player
// preferences kept in a file, the console log, layer names and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, unscaledDeltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
		public static int frameCount;

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			// deltaTime is not clamped here, while Unity limits it to Time.maximumDeltaTime (a
			// third of a second by default), so a 1 s step gives deltaTime 1 here.
			deltaTime = dt * timeScale;
			time += deltaTime;
			frameCount++;
		}
		internal static void Reset()
		{
			time = deltaTime = unscaledDeltaTime = 0;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so each run draws the same numbers until InitState is called, whereas
		/// Unity seeds its generator differently at every start.
		/// </summary>
		private static System.Random rng = new System.Random(0);
		public static void InitState(int seed) { rng = new System.Random(seed); }
		/// <summary>
		/// NextDouble stays below 1, so max itself is never returned, whereas Unity's float Range
		/// can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		RightShift = 303, LeftShift, RightControl, LeftControl,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		// Keys that went down since the last frame ended.
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<int> mouseButtons = new HashSet<int>();
		internal static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition;
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Length; } }
		/// <summary>
		/// An axis that was never set reads 0, where Unity throws for an axis name not set up in
		/// its input settings.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKey(string name)
		{
			// Names are matched to enum members ignoring case, so Unity's spaced names such as
			// "left shift" find nothing, and an unknown name gives false where Unity throws.
			return keys.Any(k => string.Equals(k.ToString(), name, StringComparison.OrdinalIgnoreCase))
				|| (name == "escape" && keys.Contains(KeyCode.Escape));
		}
		public static bool GetMouseButton(int button) { return mouseButtons.Contains(button); }

		internal static void Clear()
		{
			axes.Clear(); buttons.Clear(); keys.Clear(); keysDown.Clear(); mouseButtons.Clear();
			touchList = new Touch[0];
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// What the program asked for; the host reads these.
		public static readonly List<string> openedUrls = new List<string>();
		public static bool quitRequested;

		/// <summary>
		/// Nothing is opened: the address is only recorded and printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			openedUrls.Add(url);
			Console.WriteLine("[url] " + url);
		}
		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("[quit]");
		}
	}

	// The preferences, kept in a JSON file (see README); Save writes them, a restart reads them back.
	public static class PlayerPrefs
	{
		private static string filePath = "PlayerPrefs.json";
		private static Dictionary<string, JsonElement> values;

		public static string path
		{
			get { return filePath; }
			set { filePath = value; values = null; }
		}

		private static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(filePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(filePath))
						: new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}

		private static void Set(string key, object v) { Values[key] = JsonSerializer.SerializeToElement(v); }
		public static void SetInt(string key, int v) { Set(key, v); }
		public static void SetFloat(string key, float v) { Set(key, v); }
		public static int GetInt(string key, int def = 0)
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : def;
		}
		public static float GetFloat(string key, float def = 0f)
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : def;
		}
		public static void Save()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
			Directory.CreateDirectory(dir);
			File.WriteAllText(filePath, JsonSerializer.Serialize(Values));
		}
		// A restart: what was not saved is lost.
		internal static void Reload() { values = null; }
	}

	public static class Debug
	{
		public static event Action<string> logged;
		private static void Write(string kind, object message)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			Console.WriteLine(line);
			logged?.Invoke(line);
		}
		public static void Log(object message) { Write("", message); }
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogError(object message, Object context) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()); }
	}

	// The project's layer names, read from the game's ProjectSettings/TagManager.txt.
	internal static class Layers
	{
		private static Dictionary<string, int> names;
		private static Dictionary<string, int> Names
		{
			get
			{
				if (names == null)
				{
					names = new Dictionary<string, int>();
					string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.txt");
					foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
					{
						string l = line.Trim();
						if (l.Length == 0 || l.StartsWith("#")) continue;
						int space = l.IndexOf(' ');
						if (space > 0 && int.TryParse(l.Substring(0, space), out int n)) names[l.Substring(space + 1).Trim()] = n;
					}
				}
				return names;
			}
		}
		public static int NameToLayer(string name) { return Names.TryGetValue(name, out int n) ? n : -1; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public float progress;
		public bool isDone;
		internal string scene;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		private static Scene active = new Scene { name = "" };
		private static string pending;
		private static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static event Action<string> sceneLoaded;

		public static Scene GetActiveScene() { return active; }
		public static void LoadScene(string name) { pending = name; }

		// The progress rises a tenth a frame up to 0.9; then the scene loads at the frame's end.
		public static AsyncOperation LoadSceneAsync(string name)
		{
			var op = new AsyncOperation { scene = name };
			loading.Add(op);
			return op;
		}

		internal static void LoadPending()
		{
			foreach (AsyncOperation op in loading.ToList())
			{
				op.progress = Math.Min(0.9f, op.progress + 0.1f);
				if (op.progress >= 0.9f)
				{
					loading.Remove(op);
					op.progress = 1f;
					op.isDone = true;
					pending = op.scene;
				}
			}
			if (pending == null) return;
			string name = pending;
			pending = null;
			if (!builders.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			World.Clear(false);
			loading.Clear();
			active = new Scene { name = name };
			// Handlers run before build(), so they see none of the new scene's objects, whereas
			// Unity raises sceneLoaded after the scene's Awake and OnEnable calls.
			sceneLoaded?.Invoke(name);
			build();
		}
	}
}
