using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part: starts at the scene "opening" and feeds the scripts the frames, taps, keys
/// and pauses read from standard input, one command a line, until quit or the end of the input.
/// </summary>
public static class Program
{
	const float Frame = 1f / 30;

	public static void Main (string[] args)
	{
		Scenes.Register (args.Contains ("--debug"));
		Driver.Load ("opening");
		Driver.Step (Frame);
		string line;
		while (!Driver.quitted && (line = Console.ReadLine ()) != null) {
			try {
				Execute (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
		Driver.Quit ();
	}

	/// <summary>
	/// send OBJECT METHOD|COMPONENT.METHOD [NUMBER], touch OBJECT, key KEY, gui X Y, wait SECONDS,
	/// pause, resume, show [OBJECT], quit. A name with spaces is put in double quotes.
	/// </summary>
	static void Execute (string line)
	{
		string[] word = Regex.Matches (line, "\"[^\"]*\"|\\S+").Select (m => m.Value.Trim ('"')).ToArray ();
		switch (word.Length == 0 ? "" : word [0]) {
		case "send":
			Send (Find (word [1]), word [2], word.Length > 3 ? (object)double.Parse (word [3], CultureInfo.InvariantCulture) : null);
			break;
		case "touch":
			Driver.Touch (Find (word [1]));
			Driver.Step (Frame);
			break;
		case "key":
			Driver.PressKey ((KeyCode)Enum.Parse (typeof(KeyCode), word [1]));
			Driver.Step (Frame);
			break;
		case "gui":
			Driver.ClickGui (float.Parse (word [1], CultureInfo.InvariantCulture), float.Parse (word [2], CultureInfo.InvariantCulture));
			Driver.Step (Frame);
			break;
		case "wait":
			Wait (double.Parse (word [1], CultureInfo.InvariantCulture));
			break;
		case "pause":
			Driver.Pause (true);
			break;
		case "resume":
			Driver.Pause (false);
			break;
		case "show":
			foreach (GameObject gameObject in word.Length > 1 ? new[] { Find (word [1]) } : Driver.objects.Where (o => (object)o.transform.parent == null).ToArray ()) {
				Show (gameObject, 0);
			}
			break;
		case "quit":
			Driver.Quit ();
			break;
		case "":
			break;
		default:
			Console.WriteLine ("unknown command: " + word [0]);
			break;
		}
	}

	static GameObject Find (string name)
	{
		GameObject gameObject = GameObject.Find (name);
		if (gameObject == null) {
			throw new ArgumentException ("no active object " + name);
		}
		return gameObject;
	}

	/// <summary>
	/// METHOD goes to every script of the object, as NGUI's SendMessage; COMPONENT.METHOD to that
	/// one script, as a button's onClick, and prints what it returns.
	/// </summary>
	static void Send (GameObject target, string method, object number)
	{
		int dot = method.IndexOf ('.');
		if (dot < 0) {
			target.SendMessage (method, number);
			return;
		}
		Component component = target.GetComponent (method.Substring (0, dot));
		MethodInfo info = component.GetType ().GetMethod (method.Substring (dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		ParameterInfo[] parameters = info.GetParameters ();
		object result = info.Invoke (component, parameters.Length == 0 ? null : new[] { Convert.ChangeType (number, parameters [0].ParameterType) });
		if (info.ReturnType != typeof(void)) {
			Console.WriteLine (result);
		}
	}

	/// <summary>Frames at 30 a second in real time; while paused, the time passes with no frames.</summary>
	static void Wait (double seconds)
	{
		Stopwatch clock = Stopwatch.StartNew ();
		for (int frame = 1; !Driver.paused && !Driver.quitted && frame <= Math.Round (seconds * 30); frame++) {
			Driver.Step (Frame);
			Thread.Sleep (Math.Max (0, (int)(frame * 1000 * Frame - clock.ElapsedMilliseconds)));
		}
		Thread.Sleep (Math.Max (0, (int)(seconds * 1000 - clock.ElapsedMilliseconds)));
	}

	/// <summary>The active objects under gameObject, indented, with what their widgets show.</summary>
	static void Show (GameObject gameObject, int depth)
	{
		if (!gameObject.activeSelf) {
			return;
		}
		string text = new string (' ', depth * 2) + gameObject.name;
		UILabel label = gameObject.GetComponent<UILabel> ();
		UISprite sprite = gameObject.GetComponent<UISprite> ();
		Animator animator = gameObject.GetComponent<Animator> ();
		Animation animation = gameObject.GetComponent<Animation> ();
		if (label != null) {
			text += " \"" + label.text + "\"";
		}
		if (sprite != null) {
			text += " sprite=" + sprite.spriteName + " alpha=" + sprite.alpha.ToString ("0.##") + " fill=" + sprite.fillAmount.ToString ("0.###");
		}
		if (animator != null) {
			text += " Run=" + animator.GetBool ("Run") + " speed=" + animator.speed;
		}
		if (animation != null && animation.lastPlayed != null) {
			text += " played " + animation.lastPlayed;
		}
		Console.WriteLine (text);
		for (int i = 0; i < gameObject.transform.childCount; i++) {
			Show (gameObject.transform.GetChild (i).gameObject, depth + 1);
		}
	}
}
