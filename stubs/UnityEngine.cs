// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): no engine can be had
// here. It holds only the members the game's scripts call, and plays their frames: Start before
// the first Update, then Invoke, InvokeRepeating and coroutine waits, all in scaled time.
// Engine is the host's part: it runs frames, presses keys and forgets the world between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		const float frame = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> pending = new List<Pending>();
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static double now;

		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--) {
				Time.deltaTime = frame * Time.timeScale;
				Each(c => { if (!c.started) { c.started = true; Begin(c, Call(c, "Start", null) as IEnumerator); } });
				Each(c => Call(c, "Update", null));
				now += Time.deltaTime;
				foreach (var p in pending.Where(p => p.due <= now + 1e-4).OrderBy(p => p.due).ToList()) {
					if (!pending.Contains(p)) continue;
					if (p.routine != null) Step(p);
					else {
						Call(p.owner, p.method, null);
						if (p.rate > 0) p.due += p.rate; else pending.Remove(p);
					}
				}
				pressed.Clear();
			}
		}

		public static void Reset () {
			objects.Clear();
			pending.Clear();
			pressed.Clear();
			PlayerPrefs.ints.Clear();
			Application.loadedLevel = 0;
			Advertisements.Advertisement.ready = false;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			now = 0;
		}

		public static void Press (KeyCode key) {
			pressed.Add(key);
		}

		static void Each (Action<Component> act) {
			foreach (var go in objects.ToArray()) {
				foreach (var c in go.components.ToArray()) {
					if (go.activeInHierarchy) act(c);
				}
			}
		}

		static void Begin (Component owner, IEnumerator routine) {
			if (routine == null) return;
			var p = new Pending { owner = owner, routine = routine };
			pending.Add(p);
			Step(p);
		}

		static void Step (Pending p) {
			if (p.routine.MoveNext()) p.due = now + ((p.routine.Current as WaitForSeconds)?.seconds ?? 0);
			else pending.Remove(p);
		}

		internal static object Call (object target, string name, object arg) {
			var m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	class Pending {
		internal Component owner;
		internal string method;
		internal IEnumerator routine;
		internal double due;
		internal float rate;
	}

	public class Object {
		/// <summary>
		/// The object and its pending calls go at once here, whereas Unity's Destroy takes effect
		/// only after the current Update loop.
		/// </summary>
		public static void Destroy (GameObject obj) {
			obj.destroyed = true;
			Engine.objects.Remove(obj);
			Engine.pending.RemoveAll(p => p.owner.gameObject == obj);
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
			// As in Unity, coroutines end with their object while Invoke goes on.
			if (!value) Engine.pending.RemoveAll(p => p.routine != null && p.owner.gameObject == this);
		}

		public T GetComponent<T> () {
			foreach (var c in components) {
				if (c is T found) return found;
			}
			return default(T);
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A name that no component has is passed over silently here, whereas Unity's SendMessage
		/// by default logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			if (!activeInHierarchy) return;
			foreach (var c in components.ToArray()) Engine.Call(c, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine(message);
		}

		public void Invoke (string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.pending.Add(new Pending { owner = this, method = methodName, due = Engine.now + time, rate = repeatRate });
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;
		public void Translate (float x, float y, float z) { position += new Vector3(x, y, z); }
		public void Rotate (Vector3 eulers) { eulerAngles += eulers; }
	}

	public class Collider : Component { }
	public class Camera : Component { }
	public class Canvas : Component { }
	public class RuntimeAnimatorController : Object { }

	public class Collision {
		public GameObject gameObject { get; private set; }
		public Collision (GameObject other) { gameObject = other; }
	}

	/// <summary>
	/// Only the two flags are kept: unlike Unity's Rigidbody, nothing falls or collides here, so
	/// contacts arrive only as messages the host sends.
	/// </summary>
	public class Rigidbody : Component {
		public bool isKinematic;
		public bool useGravity = true;
	}

	public class Animation : Component {
		public string clip;
		public void Play (string animation) { clip = animation; }
	}

	public class Animator : Component {
		public RuntimeAnimatorController runtimeAnimatorController;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue(name, out var value) && value; }
	}

	public class ParticleSystem : Component {
		public float emissionRate;
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class CanvasRenderer {
		float alpha = 1;
		public void SetAlpha (float alpha) { this.alpha = alpha; }
		public float GetAlpha () { return alpha; }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { P }

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary and Engine.Reset clears them, while Unity's
		/// PlayerPrefs keeps them between sessions.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key, int defaultValue) { return ints.TryGetValue(key, out var value) ? value : defaultValue; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Gives the build index as text, where Unity gives the scene's name.
		/// </summary>
		public static string loadedLevelName { get { return loadedLevel.ToString(); } }

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Console.WriteLine("Scene " + index + " loaded");
		}

		public static void Quit () {
			Console.WriteLine("Application quit");
		}

		// There is no renderer: the file is an empty placeholder.
		public static void CaptureScreenshot (string filename, int superSize) {
			Console.WriteLine("Screenshot " + filename + " at " + superSize + "x the screen size");
			File.WriteAllBytes(filename, new byte[0]);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get { return Application.loadedLevelName; } }
	}

	public static class SceneManager {
		public static Scene GetActiveScene () { return new Scene(); }
		public static void LoadScene (int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
	}
}
