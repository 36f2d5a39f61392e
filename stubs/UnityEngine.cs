// Stand-in for the Unity 4 engine (namespace UnityEngine): only the members the game scripts call,
// behaving as Unity does for them, plus the frame loop (PlayerLoop) that the player drives.
// There is no renderer and no sound device: scenes are built by the player, missing art is blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Clones the whole object tree with its components' field values, as a new scene root.
		public static Object Instantiate(Object original)
		{
			GameObject clone = PlayerLoop.Clone((GameObject)original, null);
			clone.name = original.name + "(Clone)";
			PlayerLoop.roots.Add(clone);
			PlayerLoop.Awaken(clone);
			return clone;
		}

		// As in Unity, the object leaves the scene at the end of the frame.
		public static void Destroy(Object obj)
		{
			if ((object)obj != null) PlayerLoop.destroyQueue.Add(obj);
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }

		internal GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) PlayerLoop.Awaken(this);
			if (was && !activeInHierarchy) PlayerLoop.StopInactiveRoutines();
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			// As a scene or prefab holds it, a public string field is empty, never null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
			components.Add(c);
			return c;
		}

		internal Component FindComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		// Where the scene would hold the component and nothing has made it yet, a blank one is added.
		public T GetComponent<T>() where T : Component
		{
			Component c = FindComponent(typeof(T));
			if (c != null) return (T)c;
			c = AddComponent(typeof(T));
			PlayerLoop.Awaken(this);
			return (T)c;
		}

		public Component GetComponent(string type)
		{
			Type t = typeof(GameObject).Assembly.GetTypes().First(x => x.Name == type);
			return FindComponent(t) ?? AddComponent(t);
		}

		public void SendMessage(string methodName) { PlayerLoop.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { PlayerLoop.Send(this, methodName, true, value); }

		public static GameObject Find(string name)
		{
			return PlayerLoop.roots.ToList().SelectMany(r => PlayerLoop.Tree(r))
				.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// Runs the coroutine up to its first yield at once; the rest runs in the frame loop.
		public void StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Console.WriteLine("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return;
			}
			PlayerLoop.Routine r = new PlayerLoop.Routine { owner = this, body = routine };
			PlayerLoop.routines.Add(r);
			r.Resume();
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)PlayerLoop.FindMethod(GetType(), methodName, 0).Invoke(this, null));
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		internal Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else PlayerLoop.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else PlayerLoop.roots.Add(gameObject);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// '/'-separated and relative; where the scene would hold an object that nothing has made
		// yet, a blank active child of that name is made.
		public Transform FindChild(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform child = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (child == null)
				{
					child = new GameObject(part).transform;
					child.parentTransform = t;
					t.children.Add(child);
				}
				t = child;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction)
		{
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			this.origin = origin;
			this.direction = direction * (1f / length);
		}
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	// A perspective camera at (0,0,-10) looking along +z, 60 degrees high, on a 640x960 screen.
	public class Camera : Behaviour
	{
		private static Camera mainCamera;
		public static Camera main { get { return mainCamera ?? (mainCamera = new Camera()); } }

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float tanHalf = (float)Math.Tan(Math.PI / 6), width = 640f, height = 960f;
			float x = (pos.x / width * 2f - 1f) * tanHalf * width / height;
			float y = (pos.y / height * 2f - 1f) * tanHalf;
			return new Ray(new Vector3(0f, 0f, -10f), new Vector3(x, y, 1f));
		}
	}

	public class AudioClip : Object
	{
	}

	// There is no sound device: Play and PlayOneShot print what would sound.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;

		public void Play() { Console.WriteLine("sound " + (clip == null ? gameObject.name : clip.name)); }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	public class BoxCollider : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute
	{
	}

	// Ints and strings kept in memory, read at first use from a text file of lines "KEY int VALUE"
	// or "KEY string VALUE", written by Save: playerprefs.txt, or the path in $PLAYERPREFS.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;

		private static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath)) return values;
				foreach (string line in File.ReadAllLines(FilePath))
				{
					string[] parts = line.Split(new[] { ' ' }, 3);
					if (parts.Length < 2) continue;
					string value = parts.Length == 3 ? parts[2] : "";
					values[parts[0]] = parts[1] == "int" ? (object)int.Parse(value) : value;
				}
				return values;
			}
		}

		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.OrderBy(p => p.Key, StringComparer.Ordinal)
				.Select(p => p.Key + (p.Value is int ? " int " : " string ") + p.Value));
		}
	}

	// Missing art: each path gives a blank prefab named after its last part.
	public static class Resources
	{
		private static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (!prefabs.TryGetValue(path, out prefab))
				prefabs[path] = prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			return prefab;
		}
	}

	public static class Application
	{
		// The player's scene table: builds the named scene's root objects.
		internal static Action<string> sceneBuilder;
		internal static string pendingLevel;

		// At the end of this frame the scene's objects are gone and the named scene is built.
		public static void LoadLevel(string name) { pendingLevel = name; }
	}

	public static class Time
	{
		public static float deltaTime { get { return PlayerLoop.frameTime; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static float Range(float min, float max) { return min + (float)(random.Next(0, 1000001) / 1000000.0) * (max - min); }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	// The frame loop that the player drives: a frame is 1/30 s of simulated time.
	internal static class PlayerLoop
	{
		internal const float frameTime = 1f / 30f;
		internal static int frameCount;
		internal static double time;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Routine> routines = new List<Routine>();

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double resumeAt;
			internal bool done;

			internal void Resume()
			{
				bool more;
				try { more = body.MoveNext(); }
				catch (Exception e) { Report(e); more = false; }
				if (!more) { done = true; return; }
				WaitForSeconds wait = body.Current as WaitForSeconds;
				resumeAt = time + (wait == null ? 0 : wait.seconds);
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return roots.ToList().SelectMany(Tree).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				if (m != null) return m;
			}
			return null;
		}

		// Unity logs a script's exception and goes on with the next script or frame.
		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim());
		}

		private static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 0);
			if (m == null) return;
			try { m.Invoke(b, null); }
			catch (Exception e) { Report(e); }
		}

		// Each script's Awake runs when its object is first active in the loaded scene.
		internal static void Awaken(GameObject go)
		{
			if (!go.activeInHierarchy || !roots.Contains(go.transform.root.gameObject)) return;
			foreach (GameObject g in Tree(go).ToList())
			{
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (b.awoken) continue;
					b.awoken = true;
					Call(b, "Awake");
				}
			}
		}

		internal static void StopInactiveRoutines()
		{
			foreach (Routine r in routines) if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) r.done = true;
			routines.RemoveAll(r => r.done);
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject clone = new GameObject(original.name);
			clone.activeSelf = original.activeSelf;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component copy = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				copy.gameObject = clone;
				MonoBehaviour b = copy as MonoBehaviour;
				if (b != null) { b.awoken = false; b.started = false; }
				clone.components.Add(copy);
			}
			if (parent != null) { clone.transform.parentTransform = parent; parent.children.Add(clone.transform); }
			foreach (Transform child in original.transform.children) Clone(child.gameObject, clone.transform);
			return clone;
		}

		// Calls the method of that name, of any access and inherited, on every MonoBehaviour of the object.
		internal static void Send(GameObject go, string name, bool hasValue, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo fit = null, withValue = FindMethod(b.GetType(), name, 1), without = FindMethod(b.GetType(), name, 0);
				object[] args = null;
				if (withValue != null && hasValue && withValue.GetParameters()[0].ParameterType.IsInstanceOfType(value))
				{
					fit = withValue; args = new[] { value };
				}
				else if (without != null) fit = without;
				else if (withValue != null && !hasValue)
				{
					Type p = withValue.GetParameters()[0].ParameterType;
					fit = withValue; args = new[] { p.IsValueType ? Activator.CreateInstance(p) : null };
				}
				else if (withValue != null)
				{
					received = true;
					Console.WriteLine("SendMessage " + name + ": " + b.GetType().Name + "." + name + " does not take " + value.GetType().Name);
					continue;
				}
				if (fit == null) continue;
				received = true;
				try
				{
					IEnumerator routine = fit.Invoke(b, args) as IEnumerator;
					if (routine != null) b.StartCoroutine(routine);
				}
				catch (Exception e) { Report(e); }
			}
			if (!received) Console.WriteLine("SendMessage " + name + " has no receiver!");
		}

		// Start for each script not yet started, before its first Update.
		internal static void RunStarts()
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.destroyed || !b.awoken || b.started || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		internal static void Step()
		{
			frameCount++;
			time = frameCount / 30.0;
			RunStarts();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (!r.done && time >= r.resumeAt - 1e-6) r.Resume();
			routines.RemoveAll(r => r.done);
			EndOfFrame();
		}

		// Destroyed objects leave the scene; for a level asked for, all of them do and it is built.
		internal static void EndOfFrame()
		{
			string level = Application.pendingLevel;
			Application.pendingLevel = null;
			if (level != null) destroyQueue.AddRange(roots);
			foreach (Object o in destroyQueue.ToList())
			{
				GameObject go = o as GameObject;
				if ((object)go == null)
				{
					Component c = (Component)o;
					c.gameObject.components.Remove(c);
					c.destroyed = true;
					continue;
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				else roots.Remove(go);
				foreach (GameObject g in Tree(go))
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
			}
			destroyQueue.Clear();
			StopInactiveRoutines();
			if (level == null) return;
			Application.sceneBuilder(level);
			foreach (GameObject root in roots.ToList()) Awaken(root);
			RunStarts();
		}
	}
}
