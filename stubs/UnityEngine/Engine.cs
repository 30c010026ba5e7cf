// Stand-in for Unity 4's Time, Input, Physics, GUI, Application, Screen, Random, Mathf, Debug, Social
// and their value types: only the members that src/ and the example call. There is no renderer, no
// physics engine and no Game Center here; time, keys, touches and GUI clicks come from the Driver.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime {
			get { return Driver.deltaTime; }
		}

		public static float time {
			get { return (float)Driver.time; }
		}
	}

	public enum KeyCode
	{
		Escape,
		Home,
		Menu
	}

	public static class Input
	{
		public static Vector3 mousePosition {
			get { return Vector3.zero; }
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Driver.keys.Contains (key);
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && Driver.pointer != null;
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// No geometry: the ray hits the Collider of the object that the pointer is on, while it is
		/// active.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			if (Driver.pointer != null && Driver.pointer.activeInHierarchy) {
				hitInfo.collider = Driver.pointer.GetComponent<Collider> ();
			}
			return hitInfo.collider != null;
		}
	}

	public static class GUI
	{
		public static bool Button (Rect position, string text)
		{
			return Driver.ClickButton (position);
		}
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		public static void LoadLevel (string name)
		{
			Driver.pendingLevel = name;
		}

		public static void Quit ()
		{
			Driver.Quit ();
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("Application.OpenURL: " + url + " (no browser here)");
		}
	}

	public static class Screen
	{
		public static int height {
			get { return 960; }
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float pointX, float pointY)
		{
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}
	}

	/// <summary>
	/// Sign-in stand-in: there is no Game Center here, so every authentication fails.
	/// </summary>
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser ();
	}

	public class LocalUser
	{
		public void Authenticate (Action<bool> callback)
		{
			Debug.Log ("Social.localUser.Authenticate: no Game Center here");
			callback (false);
		}
	}
}
