using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared engine with its own PLAYERPREFS file, so launches keep the save,
/// builds the example's scenes and drives them frame by frame, with the log captured.
/// </summary>
public abstract class Game : IDisposable
{
	protected readonly StringWriter log = new StringWriter ();
	readonly string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");

	protected Game ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable ("LANG", "en_US.UTF-8");
		Driver.Clear ();
		Console.SetOut (log);
	}

	public void Dispose ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", null);
		File.Delete (prefs);
	}

	/// <summary>A launch: the scene is loaded and runs its first frame.</summary>
	protected static void Launch (string scene = "home", bool debug = false)
	{
		Driver.Clear ();
		Scenes.Register (debug);
		Driver.Load (scene);
		Frames (1);
	}

	protected static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Driver.Step (1f / 30);
		}
	}

	protected static void Wait (float seconds)
	{
		Frames ((int)Math.Round (seconds * 30));
	}

	protected static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static string Text (string name)
	{
		return Get<UILabel> (name).text;
	}

	protected static void Send (string name, string method, object value = null)
	{
		GameObject.Find (name).SendMessage (method, value);
	}

	/// <summary>Time away: stores now less the seconds under a ticks key such as healthTime.</summary>
	protected static void Ago (string key, double seconds)
	{
		PlayerPrefs.SetString (key, (DateTime.Now.Ticks - (long)(seconds * 10000000)).ToString ());
	}
}
