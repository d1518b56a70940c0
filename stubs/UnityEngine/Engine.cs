// Stand-in for Unity's player loop and scene manager: the frame loop that the host (player/) and
// the tests drive. Each frame: finish the scene loads asked for, run Start once for new scripts, the
// queued tap (its Button.onClick) and Update, resume the coroutines whose wait is over, then destroy
// what Destroy marked. Time is simulated: a frame adds 1/Application.targetFrameRate seconds (60 while
// unset). Scenes are registered by the host in build order, each as a builder that makes its objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<KeyValuePair<string, Action>> builders = new List<KeyValuePair<string, Action>> ();
		static List<GameObject> objects = new List<GameObject> ();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static List<CoroutineState> coroutines = new List<CoroutineState> ();
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>> ();
		static List<Action> loads = new List<Action> ();
		static List<Object> toDestroy = new List<Object> ();
		static List<Scene> scenes = new List<Scene> ();
		static readonly List<string> log = new List<string> ();
		static Scene active;
		static Scene context;
		static int nextHandle = 1;
		static UI.Button tapped;

		internal static readonly Scene DontDestroyScene = new Scene (-1, -1, "DontDestroyOnLoad");

		/// <summary>Set by the host: whether an object is on screen, where a tap can reach it.</summary>
		public static Func<GameObject, bool> OnScreen = go => true;

		public static int frameCount { get; private set; }
		public static float time { get; private set; }
		internal static bool mouseDown;

		/// <summary>Forgets every object, scene, coroutine, log line and setting; registrations stay.</summary>
		public static void Reset ()
		{
			objects = new List<GameObject> ();
			behaviours = new List<MonoBehaviour> ();
			coroutines = new List<CoroutineState> ();
			timers = new List<KeyValuePair<float, Action>> ();
			loads = new List<Action> ();
			toDestroy = new List<Object> ();
			scenes = new List<Scene> ();
			log.Clear ();
			active = context = default (Scene);
			frameCount = 0;
			time = 0;
			tapped = null;
			mouseDown = false;
			Application.targetFrameRate = -1;
			PlayerPrefs.Forget ();
		}

		/// <summary>Registers a scene's builder; the order of registration is the build index.</summary>
		public static void RegisterScene (string name, Action build)
		{
			builders.Add (new KeyValuePair<string, Action> (LastSegment (name), build));
		}

		/// <summary>A scene name matches by its last path segment ("MyGameAsset/Scene/gameenv" is "gameenv").</summary>
		static string LastSegment (string name)
		{
			return name.Split ('/').Last ();
		}

		public static void ClearScenes ()
		{
			builders.Clear ();
		}

		public static IEnumerable<string> LoadedScenes {
			get { return scenes.Select (s => s.name); }
		}

		public static IEnumerable<T> Components<T> ()
		{
			return LiveObjects ().Where (go => go.activeInHierarchy).SelectMany (go => go.GetComponents<T> ());
		}

		// ---- log ----

		public static void Print (string line)
		{
			lock (log) log.Add (line);
		}

		/// <summary>The lines logged since the last call.</summary>
		public static List<string> TakeLog ()
		{
			lock (log) {
				var lines = new List<string> (log);
				log.Clear ();
				return lines;
			}
		}

		// ---- objects ----

		internal static void Register (GameObject go)
		{
			objects.Add (go);
		}

		internal static IEnumerable<GameObject> LiveObjects ()
		{
			return objects.ToList ();
		}

		/// <summary>The first active object of that name, or null.</summary>
		internal static GameObject FindActive (string name)
		{
			return objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		internal static Scene ContextScene ()
		{
			return context.IsValid () && context.handle != DontDestroyScene.handle ? context : active;
		}

		internal static void Added (MonoBehaviour b)
		{
			behaviours.Add (b);
			if (b.gameObject.activeInHierarchy) Awake (b);
		}

		internal static void AwakePending (GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour> ()) {
				if (!b.awoken) Awake (b);
			}
		}

		static void Awake (MonoBehaviour b)
		{
			b.awoken = true;
			Call (b, "Awake");
		}

		internal static void Destroy (Object obj)
		{
			if (obj != null && !toDestroy.Contains (obj)) toDestroy.Add (obj);
		}

		static void DestroyNow (Object obj)
		{
			var go = obj as GameObject;
			if (go == null) {
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToList ()) DestroyNow (child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove (go);
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
		}

		// ---- calling into scripts ----

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		static MethodInfo Method (Type type, string name, int args)
		{
			string key = type.AssemblyQualifiedName + "/" + name;
			MethodInfo m;
			if (methods.TryGetValue (key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length == args);
			}
			methods [key] = m;
			return m;
		}

		static void Call (MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method (b.GetType (), name, args.Length);
			if (m == null) return;
			Guard (b, () => {
				object result = m.Invoke (b, args);
				if (result is IEnumerator) StartCoroutine (b, (IEnumerator)result);
			});
		}

		/// <summary>Runs script code in the scene of its object; an exception is logged and the game goes on.</summary>
		static void Guard (Component owner, Action a)
		{
			Scene saved = context;
			if (owner != null) context = owner.transform.root.gameObject.scene;
			try {
				a ();
			} catch (Exception e) {
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Debug.LogError (e.GetType ().Name + ": " + e.Message + " " + FirstFrame (e));
			} finally {
				context = saved;
			}
		}

		static string FirstFrame (Exception e)
		{
			string trace = e.StackTrace ?? string.Empty;
			string line = trace.Split ('\n').Select (l => l.Trim ()).FirstOrDefault (l => l.Length > 0);
			return line ?? string.Empty;
		}

		// ---- coroutines ----

		sealed class CoroutineState
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public Coroutine handle;
			public object wait;
			public float resumeAt;
			public int steppedFrame;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var state = new CoroutineState { owner = owner, routine = routine, handle = new Coroutine () };
			coroutines.Add (state);
			Advance (state);
			return state.handle;
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			foreach (CoroutineState s in coroutines.Where (c => c.owner == owner).ToList ()) Finish (s);
		}

		internal static void StopCoroutine (Coroutine handle)
		{
			foreach (CoroutineState s in coroutines.Where (c => c.handle == handle).ToList ()) Finish (s);
		}

		static void Advance (CoroutineState s)
		{
			s.steppedFrame = frameCount;
			bool more = false;
			Guard (s.owner, () => more = s.routine.MoveNext ());
			if (!more) {
				Finish (s);
				return;
			}
			s.wait = s.routine.Current;
			var seconds = s.wait as WaitForSeconds;
			if (seconds != null) s.resumeAt = time + seconds.seconds;
		}

		static void Finish (CoroutineState s)
		{
			s.handle.done = true;
			coroutines.Remove (s);
		}

		static bool Ready (CoroutineState s)
		{
			if (s.wait is WaitForSeconds) return time >= s.resumeAt;
			if (s.wait is WWW) return ((WWW)s.wait).isDone;
			if (s.wait is Coroutine) return ((Coroutine)s.wait).done;
			if (s.wait is AsyncOperation) return ((AsyncOperation)s.wait).isDone;
			return true;
		}

		// ---- timers (plugin events on the simulated clock) ----

		/// <summary>Runs an action in the first frame at least that many simulated seconds away.</summary>
		public static void Schedule (float seconds, Action action)
		{
			timers.Add (new KeyValuePair<float, Action> (time + seconds, action));
		}

		// ---- scenes ----

		static int BuildIndex (string name)
		{
			string wanted = LastSegment (name);
			return builders.FindIndex (b => b.Key == wanted);
		}

		internal static AsyncOperation LoadScene (string name, LoadSceneMode mode)
		{
			int index = BuildIndex (name);
			if (index < 0) {
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return null;
			}
			return LoadScene (index, mode);
		}

		internal static AsyncOperation LoadScene (int index, LoadSceneMode mode)
		{
			if (index < 0 || index >= builders.Count) {
				Debug.LogError ("Scene with build index " + index + " couldn't be loaded");
				return null;
			}
			var op = new AsyncOperation ();
			loads.Add (() => {
				if (mode == LoadSceneMode.Single) {
					foreach (GameObject go in RootObjects ().Where (g => g.scene.handle != DontDestroyScene.handle)) DestroyNow (go);
					scenes.Clear ();
				}
				var scene = new Scene (nextHandle++, index, builders [index].Key);
				scenes.Add (scene);
				if (mode == LoadSceneMode.Single || !active.IsValid ()) active = scene;
				Print ("[scene] " + scene.name + " loaded" + (mode == LoadSceneMode.Additive ? " (additive)" : string.Empty));
				Scene saved = context;
				context = scene;
				try {
					builders [index].Value ();
				} finally {
					context = saved;
				}
				op.isDone = true;
			});
			return op;
		}

		internal static bool UnloadScene (string name)
		{
			string wanted = LastSegment (name);
			Scene scene = scenes.FirstOrDefault (s => s.name == wanted);
			if (!scene.IsValid ()) return false;
			foreach (GameObject go in RootObjects ().Where (g => g.scene.handle == scene.handle)) DestroyNow (go);
			scenes.Remove (scene);
			Print ("[scene] " + scene.name + " unloaded");
			return true;
		}

		internal static Scene ActiveScene ()
		{
			return active;
		}

		static List<GameObject> RootObjects ()
		{
			return objects.Where (o => o.transform.parent == null).ToList ();
		}

		// ---- input from the host ----

		/// <summary>
		/// Queues a tap on the active object of that name for the next frame: its Button.onClick runs
		/// when the Button is enabled and its Graphic, if any, is a raycast target. False when there
		/// is no such object on screen or it does not take taps.
		/// </summary>
		public static bool Tap (string name)
		{
			GameObject go = FindActive (name);
			if (go == null || !OnScreen (go)) return false;
			var button = (UI.Button)go.Own (typeof (UI.Button));
			var graphic = (UI.Graphic)go.Own (typeof (UI.Graphic));
			if (button == null || !button.enabled || (graphic != null && !graphic.raycastTarget)) return false;
			tapped = button;
			Step ();
			return true;
		}

		/// <summary>Sends OnApplicationPause to every script, as when the player pauses or resumes the app.</summary>
		public static void Pause (bool paused)
		{
			foreach (MonoBehaviour b in behaviours.Where (x => !x.destroyed && x.gameObject.activeInHierarchy).ToList ()) {
				Call (b, "OnApplicationPause", paused);
			}
		}

		// ---- the frame loop ----

		public static void Step ()
		{
			WWW.WaitInFlight ();
			frameCount++;
			time += 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);

			List<Action> pending = loads;
			loads = new List<Action> ();
			foreach (Action load in pending) load ();

			foreach (MonoBehaviour b in Live ().Where (x => !x.started)) {
				b.started = true;
				Call (b, "Start");
			}

			mouseDown = tapped != null;
			if (tapped != null) {
				UI.Button button = tapped;
				tapped = null;
				Guard (button, () => button.onClick.Invoke ());
			}

			foreach (MonoBehaviour b in Live ().Where (x => x.started)) Call (b, "Update");

			foreach (CoroutineState s in coroutines.ToList ()) {
				if (!coroutines.Contains (s) || s.steppedFrame == frameCount) continue;
				if (s.owner.destroyed || !s.owner.gameObject.activeInHierarchy) {
					Finish (s);
				} else if (Ready (s)) {
					Advance (s);
				}
			}

			foreach (var t in timers.Where (t => t.Key <= time).ToList ()) {
				timers.Remove (t);
				Guard (null, t.Value);
			}

			List<Object> doomed = toDestroy;
			toDestroy = new List<Object> ();
			foreach (Object o in doomed) DestroyNow (o);
			mouseDown = false;
		}

		static List<MonoBehaviour> Live ()
		{
			behaviours.RemoveAll (b => b.destroyed);
			return behaviours.Where (b => b.enabled && b.awoken && b.gameObject.activeInHierarchy).ToList ();
		}

		/// <summary>True while a scene load, a coroutine, a timer or a tap is still to run.</summary>
		public static bool Busy {
			get { return loads.Count > 0 || coroutines.Count > 0 || timers.Count > 0 || tapped != null; }
		}

		/// <summary>Runs frames for that many simulated seconds.</summary>
		public static void Run (float seconds)
		{
			float end = time + seconds;
			while (time < end) Step ();
		}

		/// <summary>Runs frames until nothing is left to run, at most that many simulated seconds.</summary>
		public static void Settle (float maxSeconds = 60)
		{
			float end = time + maxSeconds;
			do {
				Step ();
			} while (Busy && time < end);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public struct Scene
	{
		internal readonly int handle;

		internal Scene (int handle, int buildIndex, string name)
		{
			this.handle = handle;
			this.buildIndex = buildIndex;
			this.name = name;
		}

		public int buildIndex { get; }
		public string name { get; }

		public bool IsValid ()
		{
			return handle != 0;
		}
	}

	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Engine.LoadScene (sceneName, LoadSceneMode.Single);
		}

		public static void LoadScene (string sceneName, LoadSceneMode mode)
		{
			Engine.LoadScene (sceneName, mode);
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.LoadScene (sceneBuildIndex, LoadSceneMode.Single);
		}

		public static void LoadScene (int sceneBuildIndex, LoadSceneMode mode)
		{
			Engine.LoadScene (sceneBuildIndex, mode);
		}

		public static AsyncOperation LoadSceneAsync (string sceneName, LoadSceneMode mode)
		{
			return Engine.LoadScene (sceneName, mode);
		}

		[Obsolete ("Use SceneManager.UnloadSceneAsync")]
		public static bool UnloadScene (string sceneName)
		{
			return Engine.UnloadScene (sceneName);
		}

		public static Scene GetActiveScene ()
		{
			return Engine.ActiveScene ();
		}
	}
}
