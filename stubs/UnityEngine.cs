// Stands in for the Unity engine (UnityEngine), which cannot run here: a plain stand-in with the
// members the game calls, behaving as the engine does where the game depends on it. Time.Run and the
// settable Screen.width and AudioClip.length are its own: through them the engine's part (the
// example, the tests) builds a scene and runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation){
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			return copy;
		}
		/// <summary>
		/// The object leaves the scene once t seconds of simulated time have passed.
		/// </summary>
		public static void Destroy (GameObject obj, float t){
			Time.destroys[obj] = Time.time + t;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name){
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}
		/// <summary>
		/// A script wakes at once, is enabled when its object is active, and starts on the next frame.
		/// </summary>
		public T AddComponent<T> () where T : Component, new(){
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour script) {
				script.send("Awake");
				if (activeSelf) script.send("OnEnable");
				Time.starting.Add(script);
			}
			return c;
		}
		public T GetComponent<T> (){
			return components.OfType<T>().FirstOrDefault();
		}
		/// <summary>
		/// A change of state enables or disables the scripts; disabling stops their coroutines.
		/// </summary>
		public void SetActive (bool value){
			if (activeSelf == value) return;
			activeSelf = value;
			if (!value) Time.routines.RemoveAll(r => r.owner.gameObject == this);
			SendMessage(value ? "OnEnable" : "OnDisable");
		}
		/// <summary>
		/// Calls the method of that name, public or not, on each script; a coroutine is started.
		/// </summary>
		public void SendMessage (string methodName, object value = null){
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) script.send(methodName, value);
		}
		public static GameObject[] FindGameObjectsWithTag (string tag){
			return scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
		internal void destroy (){
			if (!scene.Remove(this)) return;
			SetActive(false);
			SendMessage("OnDestroy");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine to its first yield at once; the frames resume it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine){
			Time.step(this, routine);
		}
		public void StartCoroutine (string methodName){
			send(methodName);
		}
		internal void send (string methodName, object value = null){
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null) return;
			if (method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) StartCoroutine(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds){
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A power of two, so that simulated time adds up exactly.
		/// </summary>
		public static float deltaTime => 1 / 64f;
		public static float time { get; private set; }
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

		/// <summary>
		/// The engine's loop: runs frames until that much simulated time has passed. Each frame starts
		/// the new scripts of active objects, resumes the coroutines that are due and carries out the
		/// timed destroys.
		/// </summary>
		public static void Run (float seconds){
			for (float end = time + seconds; time < end; ) {
				time += deltaTime;
				foreach (MonoBehaviour script in starting.ToArray())
					if (script.gameObject.activeSelf && starting.Remove(script)) script.send("Start");
				foreach (var r in routines.ToArray())
					if (r.due <= time && routines.Remove(r)) step(r.owner, r.routine);
				foreach (var d in destroys.Where(d => d.Value <= time).ToArray()) {
					destroys.Remove(d.Key);
					d.Key.destroy();
				}
			}
		}
		internal static void step (MonoBehaviour owner, IEnumerator routine){
			if (routine.MoveNext()) routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		/// <summary>
		/// Destroys the scene's objects. Scenes are not written here, so the new scene is empty.
		/// </summary>
		public static void LoadLevel (string name){
			foreach (GameObject o in GameObject.scene.ToArray()) o.destroy();
			loadedLevelName = name;
		}
	}

	public static class Screen
	{
		public static int width = 800;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y){
			this.x = x;
			this.y = y;
		}
		public static Vector2 zero => new Vector2();
		public override string ToString () => $"({x}, {y})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance (Vector3 a, Vector3 b){
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public override string ToString () => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Bounds
	{
		public Vector3 min, max;
		public Bounds (Vector3 center, Vector3 size){
			min = center - size * 0.5f;
			max = center + size * 0.5f;
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		float until;
		/// <summary>
		/// True for the clip's length in simulated time after Play.
		/// </summary>
		public bool isPlaying => Time.time < until;
		public void Play (){
			until = Time.time + (clip?.length ?? 0);
		}
	}

	public class Animator : Component {}

	public class Texture2D : Object {}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static int Range (int min, int max) => rng.Next(min, max);
		public static float Range (float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// Kept in memory here.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt (string key, int value) => ints[key] = value;
		public static int GetInt (string key) => ints.TryGetValue(key, out int value) ? value : 0;
	}
}
