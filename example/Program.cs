// The start: does the engine's part for the scripts. It registers the scenes it builds, loads
// "CompanyScreen" and runs the loop, one command a line from standard input:
//   click <object>            NGUI's click on the object
//   press <object> 0|1        NGUI's press and release
//   drag <object> <dx> <dy>   NGUI's drag
//   axis <name> <value>       an input axis
//   key <KeyCode> 0|1         a key down or up
//   trigger <object> [other]  the object's trigger entered by the player (or by other)
//   touch <x> <y> <dx> <dy> <seconds>
//                             a finger down at a screen point, moved by (dx, dy), held, lifted
//   where <object>            prints the object's position and yaw, and "hidden" if it is inactive
//   wait <seconds>            runs the loop
//   quit
// It prints each scene load, each label text that changes, each change of the player's health,
// each URL opened and each log line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	static PlayerInfo watched;

	public static int Main()
	{
		SceneManager.sceneLoaded += name => Console.WriteLine("[scene] " + name);
		UILabel.textChanged += label =>
		{
			if (label.text.Trim().Length > 0) Console.WriteLine("[label] " + label.name + ": " + label.text);
		};
		Scenes.Register();
		Host.LoadScene("CompanyScreen");
		Host.Step();

		string line;
		while ((line = Console.ReadLine()) != null && !Application.quitRequested)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			if (!Run(w)) break;
			Host.Step();
			if (Player.playerInfo != null && Player.playerInfo != watched)
			{
				watched = Player.playerInfo;
				watched.OnHealthChange += health => Console.WriteLine("[health] " + health);
			}
		}
		return 0;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject go = Host.Find(name);
		if (go == null) Console.WriteLine("no object " + name);
		return go;
	}

	static bool Run(string[] w)
	{
		GameObject target;
		switch (w[0])
		{
			case "click":
				if ((target = Find(w[1])) != null) Host.Click(target);
				break;
			case "press":
				if ((target = Find(w[1])) != null) Host.Press(target, w[2] == "1");
				break;
			case "drag":
				if ((target = Find(w[1])) != null) Host.Drag(target, new Vector2(Number(w[2]), Number(w[3])));
				break;
			case "axis":
				Host.SetAxis(w[1], Number(w[2]));
				break;
			case "key":
				Host.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w[2] == "1");
				break;
			case "trigger":
				GameObject other = Find(w.Length > 2 ? w[2] : "Player");
				if ((target = Find(w[1])) != null && other != null) Host.Trigger(target, other);
				break;
			case "touch":
				Vector2 from = new Vector2(Number(w[1]), Number(w[2])), by = new Vector2(Number(w[3]), Number(w[4]));
				Host.SetTouches(new Touch { phase = TouchPhase.Began, position = from });
				Host.Step();
				Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = from + by, deltaPosition = by });
				Host.Step();
				Host.SetTouches(new Touch { phase = TouchPhase.Stationary, position = from + by });
				Host.Run(Number(w[5]));
				Host.SetTouches();
				break;
			case "where":
				if ((target = Find(w[1])) != null)
					Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[where] {0}: ({1:0.00}, {2:0.00}, {3:0.00}) yaw {4:0}{5}",
						target.name, target.transform.position.x, target.transform.position.y, target.transform.position.z, target.transform.eulerAngles.y,
						target.activeInHierarchy ? "" : " hidden"));
				break;
			case "wait":
				Host.Run(Number(w[1]));
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
		return true;
	}
}
