// The start: does the engine's part for the game's scripts. It registers the views, loads the menu
// scene, runs frames on a fixed simulated step and reads typed commands (see README).
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		// The data folder comes from the argument after "--data"; if that flag is missing or is
		// the last argument, "savedata" is used, resolved against the current directory.
		int i = Array.IndexOf(args, "--data");
		string data = Path.GetFullPath(i >= 0 && i + 1 < args.Length ? args[i + 1] : "savedata");
		Directory.CreateDirectory(data);
		// The data path is set before any view or scene starts, so saved data is read from and
		// written to this folder.
		Host.PersistentDataPath = data;
		Views.RegisterAll();
		Host.LoadScene(Constants.SCENE_MENU);
		Host.Run(0.5f);
		PrintScreen();
		string line;
		// The loop ends when the game asks to quit or standard input runs out, and exits with 0
		// either way.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// The line splits only at its first space, so an object name keeps its inner spaces;
			// arg is trimmed again below.
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0].ToLowerInvariant())
			{
				case "quit": return 0;
				case "screen": break;
				case "wait":
					float seconds;
					// The invariant culture makes "1.5" parse the same on every locale; on bad
					// input `continue` prints the usage and skips the screen dump.
					if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) { Console.WriteLine("wait SECONDS"); continue; }
					Host.Run(seconds);
					break;
				case "tap":
					GameObject button = Host.Find(arg);
					if (button == null) { Console.WriteLine("no active object named " + arg); continue; }
					UICamera.Click(button);
					// Each action runs 0.6 simulated seconds so its results show in the screen
					// print that follows.
					Host.Run(0.6f);
					break;
				case "key":
					KeyCode key;
					if (!Enum.TryParse(arg, true, out key)) { Console.WriteLine("unknown key " + arg); continue; }
					Host.KeyDown(key);
					Host.Run(0.6f);
					break;
				case "aim":
					GameObject target = Host.Find(arg);
					Camera camera = Camera.main;
					if (target == null || camera == null) { Console.WriteLine(target == null ? "no active object named " + arg : "no camera to aim"); continue; }
					camera.transform.LookAt(target.transform);
					Host.Run(0.6f);
					break;
				default:
					Console.WriteLine("commands: tap NAME, key escape, wait SECONDS, aim NAME, screen, quit");
					continue;
			}
			if (Host.QuitRequested) Console.WriteLine("The game quit.");
			else PrintScreen();
		}
		return 0;
	}

	// The active screens and popups (the active children of each active root that shows labels),
	// then every visible label with its text.
	static void PrintScreen()
	{
		Console.WriteLine("== state " + SingeltonBase<GameManager>.Instance.GetCurrentGameState());
		// Only visible labels count, and their root objects are the screens listed next.
		var labels = Host.Objects.SelectMany(go => go.GetComponents<UILabel>()).Where(l => l.isVisible).ToList();
		foreach (var root in labels.Select(l => l.transform.root.gameObject).Distinct())
			Console.WriteLine("screen " + root.name + ": " + string.Join(", ", root.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name)));
		foreach (var label in labels)
			Console.WriteLine("  " + PathOf(label.transform) + " = " + label.text);
	}

	static string PathOf(Transform t)
	{
		// Joins names from the root down, e.g. "Root/Menu/Play/Label".
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}
}
