// Stand-in for the Unity engine: the members the game calls, and Engine, the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null reference is false here; in Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
		/// <summary>
		/// When the timer falls due, only a GameObject is removed, so destroying a component leaves
		/// it in place, unlike Unity, which removes the component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) { Engine.After(obj, t); }
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Copies only this component onto a new object with no other components and ignores
			// rotation, unlike Unity, which clones the whole object with all its components.
			Component copy = (Component)original.MemberwiseClone();
			copy.gameObject = new GameObject(copy.gameObject.name + "(Clone)");
			copy.gameObject.components.Add(copy);
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string name, tag;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value) { foreach (Component c in components) Engine.Call(c, methodName, value); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Each yield must be a WaitForSeconds, since Engine.Resume casts Current; Unity also
		/// accepts null and other yields.
		/// </summary>
		public void StartCoroutine(string methodName, object value) {
			Engine.Resume((IEnumerator)Engine.Call(this, methodName, value));
		}
	}

	// No physics: it keeps the force given.
	public class Rigidbody2D : Component {
		public Vector2 force;
		/// <summary>
		/// Replaces the stored force instead of adding to it as Unity does.
		/// </summary>
		public void AddForce(Vector2 force) { this.force = force; }
	}

	public class Transform { public Vector3 position; public Quaternion rotation; }
	public class Collider2D : Component { }
	public class ParticleSystem : Component { }
	public class Collision2D { public GameObject gameObject; }
	public class AudioClip : Object { }
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }
	public class GUIStyle { }
	public class GUISkin : Object { public GUIStyle button; }
	public struct Quaternion { }
	public enum KeyCode { Return, UpArrow, DownArrow }

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up = new Vector3(0, 1, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + b * -1; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Input { public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); } }
	public static class Time { public static float time; }
	public static class Screen { public static int width = 800, height = 600; public static bool showCursor = true; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Application {
		public static string level;
		public static bool quit;
		public static void Quit() { quit = true; }
		public static void LoadLevel(int index) { LoadLevel("" + index); }

		public static void LoadLevel(string name) {
			Debug.Log("LoadLevel " + name);
			level = name;
			Engine.objects.RemoveAll(o => !o.kept);
		}
	}

	public static class Resources {
		public static Object Load(string path) {
			byte[] png = System.IO.File.ReadAllBytes(AppContext.BaseDirectory + "Resources/" + path + ".png");
			return new Texture2D { width = png[18] << 8 | png[19], height = png[22] << 8 | png[23] };
		}
	}

	public static class GUI {
		public static Rect drawn;

		public static void DrawTexture(Rect position, Texture image) { drawn = position; }

		public static bool Button(Rect r, Texture image, GUIStyle style) {
			Vector2 c = Engine.click ?? new Vector2(-1, -1);
			return c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		}
	}

	// A frame: Awake and Start if new, Update, OnGUI, due timers; 0.05 s long.
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? click;
		static HashSet<Component> started = new HashSet<Component>();
		static List<KeyValuePair<object, float>> timers = new List<KeyValuePair<object, float>>();

		public static void Reset() {
			objects.Clear();
			timers.Clear();
			Application.level = null;
			Application.quit = false;
		}

		public static void Run(float seconds, params KeyCode[] held) {
			keys.UnionWith(held);
			for (float end = Time.time + seconds; Time.time < end; ) Frame();
			keys.Clear();
		}

		public static void Click(float x, float y) {
			click = new Vector2(x, y);
			Frame();
		}

		public static void Frame() {
			foreach (Component c in objects.SelectMany(o => o.components).ToArray()) {
				if (started.Add(c)) { Call(c, "Awake"); Call(c, "Start"); }
				Call(c, "Update");
				Call(c, "OnGUI");
			}
			foreach (var due in timers.FindAll(t => t.Value <= Time.time)) {
				timers.Remove(due);
				if (due.Key is IEnumerator) Resume((IEnumerator)due.Key); else objects.Remove(due.Key as GameObject);
			}
			Time.time += 0.05f;
			click = null;
		}

		internal static void After(object what, float seconds) { timers.Add(new KeyValuePair<object, float>(what, Time.time + seconds)); }

		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) After(routine, ((WaitForSeconds)routine.Current).seconds);
		}

		internal static object Call(Component c, string method, params object[] args) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(c, args);
		}
	}
}
