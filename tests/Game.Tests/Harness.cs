// Test helper: a fresh game for each test, played through the scripts as the player joins them:
// the player's scenes, the engine stand-in's frame loop and taps, the server stand-in in-process,
// and PlayerPrefs in a file of the test's own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.galreno;
using com.galreno.adv;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	static string server;
	public readonly string Prefs;
	public readonly List<string> Log = new List<string> ();

	/// <summary>A new process's worth of game state; pass the prefs file of an earlier run to restart it.</summary>
	public Game (bool withServer = true, string prefs = null)
	{
		Prefs = prefs ?? Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
		Environment.SetEnvironmentVariable ("GAME_PREFS", Prefs);
		Environment.SetEnvironmentVariable ("GAME_SERVER", withServer ? Server () : null);
		ResetStatics (typeof (GameEnv).Assembly);
		ResetStatics (typeof (Maio).Assembly);
		Engine.Reset ();
		global::Scenes.Register ();
	}

	/// <summary>Starts at the boot scene, as the player does, and runs until the game settles (on the title when the server answers).</summary>
	public Game Boot ()
	{
		SceneManager.LoadScene (0);
		return Settle ();
	}

	/// <summary>Boots, then goes to a scene as the game's own scene change does.</summary>
	public Game Play (string scene)
	{
		Boot ();
		GameEnv.シーン移動 (scene);
		return Settle ();
	}

	public Game Settle ()
	{
		Engine.Settle ();
		Log.AddRange (Engine.TakeLog ());
		return this;
	}

	public Game Wait (float seconds)
	{
		Engine.Run (seconds);
		Log.AddRange (Engine.TakeLog ());
		return this;
	}

	/// <summary>Taps each object in turn, letting the game settle after each; fails when one takes no tap.</summary>
	public Game Tap (params string[] names)
	{
		foreach (string name in names) TapQuickly (name);
		return this;
	}

	/// <summary>Taps each object one frame after the other, as quick fingers do, then lets the game settle.</summary>
	public Game TapQuickly (params string[] names)
	{
		foreach (string name in names) Assert.True (Engine.Tap (name), "nothing named " + name + " takes a tap");
		return Settle ();
	}

	public bool Logged (string line)
	{
		return Log.Any (l => l.Contains (line));
	}

	public static SceneObject Obj (string name)
	{
		return SceneObject.Find (name);
	}

	public static string Text (string name)
	{
		return GameObject.Find (name).GetComponentInChildren<Text> ().text;
	}

	/// <summary>True when the scene's panel of that name is on screen.</summary>
	public static bool Showing (string panel)
	{
		return Scenes.Showing (Engine.Components<GameView> ().First (v => v.name == panel));
	}

	public static IEnumerable<string> Loaded {
		get { return Engine.LoadedScenes; }
	}

	public void Dispose ()
	{
		File.Delete (Prefs);
	}

	static string Server ()
	{
		if (server != null) return server;
		var probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		new Thread (() => GameServer.Main (new[] { port.ToString () })) { IsBackground = true }.Start ();
		for (int i = 0; i < 100; i++) {
			try {
				new TcpClient ("127.0.0.1", port).Close ();
				break;
			} catch (SocketException) {
				Thread.Sleep (50);
			}
		}
		return server = "http://127.0.0.1:" + port;
	}

	/// <summary>Puts every static field of the game's and the plugins' classes back to its start value, as a new process would have it.</summary>
	static void ResetStatics (Assembly assembly)
	{
		var types = assembly.GetTypes ().Where (t => !t.IsGenericTypeDefinition && !t.Name.Contains ("<")).ToList ();
		types.AddRange (types.Select (t => t.BaseType).Where (b => b != null && b.IsGenericType && b.Assembly == assembly).ToList ());
		foreach (Type t in types.Distinct ()) {
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (!f.IsLiteral) f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
			}
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke (null, null);
		}
	}
}
