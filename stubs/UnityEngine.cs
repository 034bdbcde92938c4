// Stand-in for the Unity engine: only the members that the game's scripts call, and a small
// Engine entry with which the start (Program.cs) and the tests play the part of the engine's player.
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

		public static void Destroy (Object obj)
		{
			// Destroys at once, with children and components, and drops the object from
			// Engine.Objects, unlike Unity, which delays destruction until after the current
			// Update loop.
			if (!obj)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				go.transform.parent = null;
				go.components.ForEach(c => c.destroyed = true);
				Engine.Objects.Remove(go);
			}
			obj.destroyed = true;
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.Schedule(obj, null, t, -1, () => Destroy(obj));
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Copies only the name with "(Clone)", the tag, the given pose and a Rigidbody, unlike
			// Unity, which clones every component and child; an original that is not a GameObject
			// throws here.
			GameObject source = (GameObject) original;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (source.rigidbody)
				clone.AddComponent<Rigidbody>();
			return clone;
		}

		// A destroyed object compares equal to null and is false, as in the engine.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object) a == null || a.destroyed;
			bool bNull = (object) b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null;
		}

		public override bool Equals (object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get { return (Transform) components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find (string name)
		{
			return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A name that no script has is silently ignored here, unlike Unity, whose default
			// SendMessage logs an error when no receiver takes the message.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				script.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform Find (string name)
		{
			// Matches only a direct child's exact name, unlike Unity, which also takes a
			// slash-separated path.
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class Animation : Component
	{
		internal string clip;

		public void Play (string animation)
		{
			clip = animation;
		}

		public bool IsPlaying (string animation)
		{
			return clip == animation;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only stored: nothing moves the object by it, unlike Unity's physics.
		/// </summary>
		public Vector3 velocity;
	}

	// A sphere around its object's position.
	public class Collider : Component
	{
		public float radius = 1f;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get {
				GameObject camera = Engine.Objects.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy);
				return camera ? camera.GetComponent<Camera>() : null;
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Runs a method of the script by name, private or public; a name with no such method does nothing.
		internal void Call (string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, -1, () => Call(methodName));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate, () => Call(methodName));
		}

		public void CancelInvoke (string methodName)
		{
			Engine.pending.RemoveAll(p => ReferenceEquals(p.owner, this) && p.name == methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Any yielded value but WaitForSeconds resumes with no delay and so can run again
				// within the same frame, unlike Unity, where yield return null waits for the next
				// frame.
				Engine.Schedule(this, null, wait != null ? wait.seconds : 0f, -1, () => StartCoroutine(routine));
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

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

		public float magnitude { get { return (float) System.Math.Sqrt(Dot(this, this)); } }
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector for
		/// a vector too small to normalise.
		/// </summary>
		public Vector3 normalized { get { return this * (1f / magnitude); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public override string ToString ()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Quaternion
	{
	}

	public struct Color
	{
		public static Color red;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest active sphere collider that the ray enters; one that holds the origin is passed over.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 dir = direction.normalized;
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy)) {
				Collider collider = go.GetComponent<Collider>();
				if (!collider)
					continue;
				Vector3 toOrigin = origin - go.transform.position;
				float b = Vector3.Dot(toOrigin, dir);
				float c = Vector3.Dot(toOrigin, toOrigin) - collider.radius * collider.radius;
				float discriminant = b * b - c;
				if (c <= 0 || discriminant < 0)
					continue;
				float distance = -b - (float) System.Math.Sqrt(discriminant);
				if (distance < 0 || distance >= nearest)
					continue;
				nearest = distance;
				hitInfo.point = origin + dir * distance;
				hitInfo.collider = collider;
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Empty here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class Time
	{
		/// <summary>
		/// Game time is the frame count over 60, a fixed 60 frames a second, unlike Unity, where it
		/// follows real elapsed time; frame 90 gives 1.5.
		/// </summary>
		public static float time { get { return Engine.frame / 60f; } }
	}

	public static class Random
	{
		public static int Range (int min, int max)
		{
			return Engine.random.Next(min, max);
		}
	}

	// Saved to a file in the working directory and read back by the next start.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString (string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
		}

		internal static void Load ()
		{
			values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(v => v[0], v => v[1]) : new Dictionary<string, string>();
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == KeyCode.Escape && Engine.backKey;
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
	}

	public static class GUI
	{
		public static bool Button (Rect position, string text)
		{
			// Reports a press only for a touch given this frame inside the rectangle, with right
			// and bottom edges excluded; Unity also draws the button.
			return Engine.touched && Engine.touchX >= position.x && Engine.touchX < position.x + position.width
				&& Engine.touchY >= position.y && Engine.touchY < position.y + position.height;
		}

		public static void Label (Rect position, string text)
		{
			// Prints the text where Unity would draw it.
			System.Console.WriteLine(text);
		}
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			System.Console.WriteLine("Open URL: " + url);
		}

		public static void Quit ()
		{
			System.Console.WriteLine("Application quit");
			Engine.HasQuit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	// The phone's spinner.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			System.Console.WriteLine("Activity indicator style: " + style);
		}

		public static void StartActivityIndicator ()
		{
			System.Console.WriteLine("Activity indicator started");
		}
	}

	// The engine's player loop, run by the start and the tests: a frame is 1/60 s of game time.
	public static class Engine
	{
		internal class Pending
		{
			public Object owner;
			public string name;
			public float due, rate;
			public System.Action run;
		}

		public static List<GameObject> Objects = new List<GameObject>();
		public static bool HasQuit;
		internal static List<Pending> pending = new List<Pending>();
		internal static int frame, levelToLoad = -1;
		internal static System.Random random = new System.Random();
		internal static bool backKey, touched;
		internal static float touchX, touchY;
		static System.Action<int> levelList;

		// A new game: time 0, an empty scene, nothing pending, PlayerPrefs as last saved; buildLevel(n) builds level n for Application.LoadLevel.
		public static void NewGame (System.Action<int> buildLevel)
		{
			Clear();
			frame = 0;
			levelToLoad = -1;
			HasQuit = backKey = touched = false;
			levelList = buildLevel;
			PlayerPrefs.Load();
		}

		// The scene's objects go, their pending calls with them.
		static void Clear ()
		{
			foreach (GameObject go in Objects.ToArray())
				Object.Destroy(go);
			pending.Clear();
		}

		internal static void Schedule (Object owner, string name, float delay, float rate, System.Action run)
		{
			pending.Add(new Pending { owner = owner, name = name, due = Time.time + delay, rate = rate, run = run });
		}

		public static void Back ()
		{
			backKey = true;
		}

		public static void Touch (float x, float y)
		{
			touched = true;
			touchX = x;
			touchY = y;
		}

		public static void Frame ()
		{
			List<MonoBehaviour> scripts = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				script.Call("Start");
			}
			foreach (MonoBehaviour script in scripts.Where(s => s && s.gameObject.activeInHierarchy))
				script.Call("Update");
			Pending next;
			while ((next = pending.Where(p => p.due <= Time.time).OrderBy(p => p.due).FirstOrDefault()) != null) {
				if (!next.owner || next.rate < 0)
					pending.Remove(next);
				else
					next.due += next.rate;
				if (next.owner)
					next.run();
			}
			foreach (MonoBehaviour script in scripts.Where(s => s && s.gameObject.activeInHierarchy))
				script.Call("OnGUI");
			if (levelToLoad >= 0) {
				Clear();
				levelList(levelToLoad);
				System.Console.WriteLine("Level " + levelToLoad + " loaded");
				levelToLoad = -1;
			}
			backKey = touched = false;
			frame++;
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < System.Math.Round(seconds * 60) && !HasQuit; i++)
				Frame();
		}
	}
}
