// Stand-in for Unity 4's Android bridge, AndroidJavaObject and AndroidJavaClass. There is no Java VM
// here: each call is logged with its class, method and arguments, and GetStatic gives an object that
// stands for the field.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal string javaName;

		internal AndroidJavaObject ()
		{
		}

		public AndroidJavaObject (string className, params object[] args)
		{
			javaName = className;
			Debug.Log ("AndroidJavaObject: new " + className + Arguments (args));
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("AndroidJavaObject: " + javaName + "." + methodName + Arguments (args));
		}

		public override string ToString ()
		{
			return javaName;
		}

		protected static string Arguments (object[] args)
		{
			return "(" + string.Join (", ", args) + ")";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
			javaName = className;
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log ("AndroidJavaClass: " + javaName + "." + methodName + Arguments (args));
		}

		public T GetStatic<T> (string fieldName)
		{
			AndroidJavaObject field = new AndroidJavaObject ();
			field.javaName = javaName + "." + fieldName;
			return (T)(object)field;
		}
	}
}
