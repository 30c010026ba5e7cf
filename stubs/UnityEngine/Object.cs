// Stand-in for Unity 4's UnityEngine.Object and GameObject: only the members that src/ and the
// example call. Objects live in the Driver (Driver.cs), which wakes, updates and destroys them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		public override bool Equals (object o)
		{
			return ReferenceEquals (this, o);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj)
		{
			// Destruction happens at once here, unlike Unity, which waits until the end of the
			// frame; from then on the object compares equal to null.
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				Driver.DestroyTree (gameObject);
			} else if (obj is Component) {
				((Component)obj).gameObject.components.Remove ((Component)obj);
				obj.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}

		/// <summary>
		/// Copies the GameObject with its children and components as a root named NAME(Clone). A
		/// field of a copied component that points into the copied tree points at the copy.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			// Unity also accepts a Component and copies its whole object, but this stub casts to
			// GameObject, so any other argument throws.
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = ((GameObject)original).Copy (null, copies);
			copy.name = original.name + "(Clone)";
			foreach (Object o in copies.Values) {
				if (!(o is Behaviour)) {
					continue;
				}
				for (Type t = o.GetType (); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object value = field.GetValue (o) as Object;
						if ((object)value != null && copies.ContainsKey (value)) {
							field.SetValue (o, copies [value]);
						}
					}
				}
			}
			Driver.Refresh (copy);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Driver.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation {
			get { return GetComponent<Animation> (); }
		}

		public void SetActive (bool value)
		{
			active = value;
			Driver.Refresh (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Driver.Wake (this);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		/// <summary>
		/// Calls the method of that name on each MonoBehaviour of an active object, converting a
		/// number to the parameter's type.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in activeInHierarchy ? components.OfType<MonoBehaviour> ().ToArray () : new MonoBehaviour[0]) {
				MethodInfo method = Array.Find (behaviour.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
					m => m.Name == methodName && m.GetParameters ().Length <= 1);
				if (method != null) {
					ParameterInfo[] parameters = method.GetParameters ();
					object[] args = parameters.Length == 0 ? null : new object[] { value == null ? null : Convert.ChangeType (value, parameters [0].ParameterType) };
					method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
					received = true;
				}
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// Unity reads a name containing "/" as a path through the hierarchy, but this stub only
		/// compares whole names.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Driver.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		internal GameObject Copy (Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (name);
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.SetParent (parent);
			copies [this] = copy;
			copies [transform] = copy.transform;
			foreach (Component component in components) {
				if (component != transform) {
					Component clone = component.Clone ();
					clone.gameObject = copy;
					copy.components.Add (clone);
					copies [component] = clone;
				}
			}
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild (i).gameObject.Copy (copy.transform, copies);
			}
			return copy;
		}
	}
}
