// Stand-in for Unity's PlayerPrefs, WWW and Resources, with the asset types they hand out.
// PlayerPrefs: string, int and float keys kept in the file that the setting GAME_PREFS names
// (environment variable; unset, they live in memory only); Save writes it, the first read loads it.
// WWW: a real HTTP GET on a background thread. The setting GAME_SERVER (for example
// http://127.0.0.1:8765) replaces the scheme and host of every URL; unset, the request fails as
// without a network. Resources.Load: a file under the Resources folder beside the assemblies
// (.xml/.txt give a TextAsset); an image path with no file gives a blank Texture2D (missing art).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public sealed class PlayerPrefsException : Exception
	{
		public PlayerPrefsException (string error) : base (error)
		{
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath {
			get { return Environment.GetEnvironmentVariable ("GAME_PREFS"); }
		}

		internal static void Forget ()
		{
			values = null;
		}

		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object> ();
				if (string.IsNullOrEmpty (FilePath) || !File.Exists (FilePath)) return values;
				foreach (string line in File.ReadAllLines (FilePath, Encoding.UTF8)) {
					string[] f = line.Split ('\t');
					if (f.Length != 3) continue;
					string key = Unescape (f [1]), v = Unescape (f [2]);
					values [key] = f [0] == "i" ? int.Parse (v) : f [0] == "f" ? (object)float.Parse (v, System.Globalization.CultureInfo.InvariantCulture) : v;
				}
				return values;
			}
		}

		static string Escape (string s)
		{
			return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r");
		}

		static string Unescape (string s)
		{
			var sb = new StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				if (s [i] != '\\' || i + 1 == s.Length) {
					sb.Append (s [i]);
					continue;
				}
				char c = s [++i];
				sb.Append (c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString ();
		}

		public static void Save ()
		{
			if (string.IsNullOrEmpty (FilePath)) return;
			var lines = Values.Select (kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape (kv.Key) + "\t"
				+ Escape (kv.Value is float ? ((float)kv.Value).ToString ("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString ()));
			File.WriteAllLines (FilePath, lines, new UTF8Encoding (false));
		}

		public static bool HasKey (string key)
		{
			return Values.ContainsKey (key);
		}

		public static string GetString (string key)
		{
			return GetString (key, string.Empty);
		}

		public static string GetString (string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
		}

		public static int GetInt (string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
		}
	}

	public class WWW : YieldInstruction, IDisposable
	{
		static readonly List<WWW> inFlight = new List<WWW> ();
		readonly ManualResetEvent finished = new ManualResetEvent (false);
		volatile bool done;

		public string url { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }

		public bool isDone {
			get { return done; }
		}

		public WWW (string url)
		{
			this.url = url;
			text = string.Empty;
			string server = Environment.GetEnvironmentVariable ("GAME_SERVER");
			if (string.IsNullOrEmpty (server)) {
				error = "Cannot resolve destination host";
				Done ();
				return;
			}
			var u = new Uri (url);
			string target = server.TrimEnd ('/') + u.PathAndQuery;
			lock (inFlight) inFlight.Add (this);
			ThreadPool.QueueUserWorkItem (_ => Fetch (target));
		}

		void Fetch (string target)
		{
			try {
				var request = (HttpWebRequest)WebRequest.Create (target);
				request.Proxy = null;
				using (var response = (HttpWebResponse)request.GetResponse ())
				using (var reader = new StreamReader (response.GetResponseStream (), Encoding.UTF8)) {
					text = reader.ReadToEnd ();
				}
			} catch (WebException e) {
				var response = e.Response as HttpWebResponse;
				error = response != null ? (int)response.StatusCode + " " + response.StatusDescription : e.Message;
			} catch (Exception e) {
				error = e.Message;
			}
			Done ();
		}

		void Done ()
		{
			done = true;
			finished.Set ();
			lock (inFlight) inFlight.Remove (this);
		}

		/// <summary>Waits (real time, at most 10 s each) for the requests under way, so a frame never outruns the network.</summary>
		internal static void WaitInFlight ()
		{
			WWW[] pending;
			lock (inFlight) pending = inFlight.ToArray ();
			foreach (WWW w in pending) w.finished.WaitOne (10000);
		}

		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}

		public void Dispose ()
		{
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			string root = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Resources");
			foreach (string ext in new[] { ".xml", ".txt" }) {
				string file = Path.Combine (root, path + ext);
				if (File.Exists (file)) return new TextAsset (File.ReadAllText (file, Encoding.UTF8)) { name = Path.GetFileName (path) };
			}
			if (path.StartsWith ("Images/")) return new Texture2D (1, 1) { name = Path.GetFileName (path) };
			return null;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset (string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public class Texture2D : Object
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; private set; }
		public int height { get; private set; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, name = texture.name };
		}
	}
}
