// The host's part, a console program: loads the boot scene, then reads typed lines
// (`tap NAME`, `wait SECONDS`, `pause`, `resume`, `quit`). After each it runs frames until the game
// settles and prints the log, the scenes loaded, each Text whose content changed, the panels that
// came on screen and the item box's cells (newest first) when they change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.galreno.adv;
using com.galreno.adv.ui;

public static class Program
{
	static readonly Dictionary<Text, string> shown = new Dictionary<Text, string> ();
	static readonly HashSet<GameView> onScreen = new HashSet<GameView> ();
	static string scenes = string.Empty;
	static string items = string.Empty;

	public static void Main ()
	{
		Console.OutputEncoding = new System.Text.UTF8Encoding (false);
		Console.InputEncoding = new System.Text.UTF8Encoding (false);
		Scenes.Register ();
		SceneManager.LoadScene (0);
		Engine.Settle ();
		Report ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.Length == 0 || line.StartsWith ("#")) continue;
			Console.WriteLine ("> " + line);
			string[] words = line.Split (new[] { ' ' }, 2);
			string arg = words.Length > 1 ? words [1].Trim () : string.Empty;
			switch (words [0]) {
			case "tap":
				if (!Engine.Tap (arg)) Console.WriteLine ("  (nothing named " + arg + " takes a tap)");
				Engine.Settle ();
				break;
			case "wait":
				Engine.Run (float.Parse (arg, CultureInfo.InvariantCulture));
				break;
			case "pause":
			case "resume":
				Engine.Pause (words [0] == "pause");
				Engine.Settle ();
				break;
			case "quit":
				return;
			default:
				Console.WriteLine ("  (commands: tap NAME, wait SECONDS, pause, resume, quit)");
				continue;
			}
			Report ();
		}
	}

	static void Report ()
	{
		foreach (string l in Engine.TakeLog ()) Console.WriteLine ("  " + l.Replace ("\n", "\n  "));
		string now = string.Join (", ", Engine.LoadedScenes);
		if (now != scenes) Console.WriteLine ("  [scenes] " + now);
		scenes = now;
		foreach (Text t in Engine.Components<Text> ()) {
			string before;
			if (shown.TryGetValue (t, out before) && before == t.text) continue;
			if (before == null && t.text.Length == 0) continue;
			shown [t] = t.text;
			Console.WriteLine ("  [text] " + t.name + ": " + t.text.Replace ("\n", "\\n"));
		}
		foreach (GameView v in Engine.Components<GameView> ()) {
			if (!Scenes.Showing (v)) onScreen.Remove (v);
			else if (onScreen.Add (v)) Console.WriteLine ("  [view] " + v.name);
		}
		foreach (ItemBox box in Engine.Components<ItemBox> ()) {
			string held = string.Join (", ", box.boxCells.Select (c => c.アイテム名).Where (n => n != string.Empty));
			if (held != items) Console.WriteLine ("  [items] " + held);
			items = held;
		}
	}
}
