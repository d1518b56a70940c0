// Stand-in for Unity's value types and static services that the scripts call: Vector2, Vector3,
// Color, Rect, Mathf, Random, Time (the simulated clock), Screen (640x1136), Application (OpenURL
// prints the URL), Input (the host's taps) and Debug (lines into the engine's log).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2 (0, 0); }
		}

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ")";
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ", " + z.ToString ("F1") + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1, 1, 1, 1); }
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Clamp01 (float v)
		{
			return v < 0 ? 0 : v > 1 ? 1 : v;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>An int from min (inclusive) to max (exclusive).</summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Time
	{
		public static float time {
			get { return Engine.time; }
		}
	}

	/// <summary>
	/// Fixed at 640 by 1136 here; Unity's Screen reports the size of the current display or window.
	/// </summary>
	public static class Screen
	{
		public static int width {
			get { return 640; }
		}

		public static int height {
			get { return 1136; }
		}
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;

		/// <summary>
		/// Only prints the URL; Unity's OpenURL asks the system to open it.
		/// </summary>
		public static void OpenURL (string url)
		{
			Engine.Print ("[OpenURL] " + url);
		}
	}

	public static class Input
	{
		/// <summary>
		/// Buttons other than 0 always give false here; Unity reports them too.
		/// </summary>
		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Engine.mouseDown;
		}

		/// <summary>
		/// Always the screen centre, 320 by 568, here; Unity gives the pointer's position.
		/// </summary>
		public static Vector3 mousePosition {
			get { return new Vector3 (Screen.width / 2, Screen.height / 2, 0); }
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print (message == null ? "Null" : message.ToString ());
		}

		public static void LogError (object message)
		{
			Engine.Print ("[error] " + message);
		}
	}
}
