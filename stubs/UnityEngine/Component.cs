// Stand-in for Unity 4's Component, Behaviour, MonoBehaviour, Transform, Camera, Collider, Animation,
// Animator and AudioSource: only the members that src/ and the example call. Nothing is drawn or
// played; Animation, Animator and AudioSource keep what was last played or set.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}

		internal Component Clone ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started, live;

		public bool enabled {
			get { return isEnabled; }
			set {
				isEnabled = value;
				Driver.Wake (gameObject);
			}
		}

		/// <summary>
		/// Calls a message such as Awake or Update, public or private, when the script has it.
		/// </summary>
		internal object Call (string method, params object[] args)
		{
			MethodInfo info = this is MonoBehaviour ? GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			return info == null ? null : info.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		readonly Dictionary<string, IEnumerator> routines = new Dictionary<string, IEnumerator> ();

		public void StartCoroutine (string methodName)
		{
			routines [methodName] = (IEnumerator)Call (methodName);
			Driver.StartCoroutine (this, routines [methodName]);
		}

		/// <summary>Stops the last coroutine started under that name, wherever it waits.</summary>
		public void StopCoroutine (string methodName)
		{
			IEnumerator routine;
			// Unity stops every coroutine this script started under that name, not only the last
			// one.
			if (routines.TryGetValue (methodName, out routine)) {
				Driver.StopCoroutine (routine);
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			// The stub leaves localPosition unchanged, while Unity's parent setter keeps the world
			// position and so changes localPosition.
			set {
				SetParent (value);
				Driver.Refresh (gameObject);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		internal void SetParent (Transform value)
		{
			if ((object)parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			parentTransform = value;
			if ((object)value != null) {
				value.children.Add (this);
			}
		}

		public void Translate (float x, float y, float z)
		{
			localPosition = new Vector3 (localPosition.x + x, localPosition.y + y, localPosition.z + z);
		}
	}

	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay (Vector3 position)
		{
			// The position is ignored and an empty ray is returned, where Unity casts a ray from
			// the camera through that screen point.
			return new Ray ();
		}
	}

	public class Collider : Component
	{
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		/// <summary>The stand-in's own: the animation last played, "default" for Play().</summary>
		public string lastPlayed;

		public AnimationState this [string name] {
			get {
				// Any name gets a fresh state here, where Unity gives null for a name with no
				// clip.
				if (!states.ContainsKey (name)) {
					states [name] = new AnimationState ();
				}
				return states [name];
			}
		}

		public void Play ()
		{
			lastPlayed = "default";
		}

		public void Play (string animation)
		{
			lastPlayed = animation;
		}

		public AnimationState CrossFadeQueued (string animation)
		{
			return this [animation];
		}
	}

	public class AnimationState
	{
		public float time;
		public float speed = 1;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public float speed = 1;

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.ContainsKey (name) && bools [name];
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}
}
