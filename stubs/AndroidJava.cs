// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject), through which the
// scripts call the amoad ad-wall plugin: it answers as a device without the plugin would, with one
// line a call and a default answer (isFirstOnToday is false), and shows no ad.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;

		public T GetStatic<T>(string fieldName) where T : new()
		{
			return new T();
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("android: " + className + "." + methodName + " (no plugin)");
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }
	}
}
