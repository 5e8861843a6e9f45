// Stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that
// the scripts in src/ call, plus Engine, the frame loop through which a host (example/, tests/)
// builds scenes and runs the scripts as the engine would. It draws nothing and has no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		readonly List<Component> components = new List<Component> ();

		/// <summary>A new object belongs to the scene that is loaded, and goes when another loads.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		internal IEnumerable<MonoBehaviour> scripts { get { return components.OfType<MonoBehaviour> (); } }

		/// <summary>Calls the named method on every script of this object that has one.</summary>
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in scripts.ToList ())
				Engine.Call (script, methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		public Vector3 localEulerAngles;

		public void Rotate (float x, float y, float z) {
			localEulerAngles.x += x;
			localEulerAngles.y += y;
			localEulerAngles.z += z;
		}
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		/// <summary>Calls the named method once the given seconds of game time have passed.</summary>
		public void Invoke (string methodName, float time) {
			double end = Time.time + time;
			Engine.waits.Add (Tuple.Create<Func<bool>, Action> (() => Time.time >= end, () => Engine.Call (this, methodName, null)));
		}

		/// <summary>Runs the named coroutine up to its first yield now, and on from each yield once its wait is over.</summary>
		public void StartCoroutine (string methodName) {
			Engine.Step ((IEnumerator)Engine.Call (this, methodName, null));
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime {
		internal readonly float seconds;
		public WaitForSecondsRealtime (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		internal static double time, realtime;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Application {
		/// <summary>The build's scene list.</summary>
		static readonly string[] levels = { "loading", "mainmenu", "carselection", "levelselection", "gameplay", "failcomplete" };
		internal static string requested;

		public static int loadedLevel { get { return Array.IndexOf (levels, loadedLevelName); } }
		public static string loadedLevelName { get; private set; }

		/// <summary>The load takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) {
			requested = name;
		}

		public static void LoadLevel (int index) {
			requested = levels [index];
		}

		/// <summary>All of the old scene's objects go, with their waits; static fields stay.</summary>
		internal static void Load (string name) {
			requested = null;
			Engine.objects.Clear ();
			Engine.waits.Clear ();
			loadedLevelName = name;
			Engine.buildScene (name);
		}
	}

	/// <summary>
	/// The host's side: the engine's player loop. Each frame advances the clocks, calls Awake, then
	/// Start, once on each script of an active object that has not had them, then Update on each,
	/// then runs the Invokes and coroutines that are due, then carries out a requested scene load.
	/// </summary>
	public static class Engine {
		const float frameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Tuple<Func<bool>, Action>> waits = new List<Tuple<Func<bool>, Action>> ();
		internal static Action<string> buildScene;

		/// <summary>Starts a new run, as a fresh install would, on the given scene.</summary>
		public static void Start (Action<string> sceneBuilder, string scene) {
			buildScene = sceneBuilder;
			PlayerPrefs.ints.Clear ();
			Time.timeScale = 1;
			Time.time = Time.realtime = 0;
			Application.Load (scene);
		}

		/// <summary>Runs the frames that fill the given seconds of real time.</summary>
		public static void Run (float seconds) {
			for (int frame = (int)Math.Round (seconds / frameTime); frame > 0; frame--)
				Frame ();
		}

		public static void Frame () {
			Time.realtime += frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Active ().Where (s => !s.awoken).ToList ()) {
				script.awoken = true;
				Call (script, "Awake", null);
			}
			foreach (MonoBehaviour script in Active ().Where (s => !s.started).ToList ()) {
				script.started = true;
				Call (script, "Start", null);
			}
			foreach (MonoBehaviour script in Active ().Where (s => s.started).ToList ())
				Call (script, "Update", null);
			foreach (Tuple<Func<bool>, Action> wait in waits.ToList ()) {
				if (wait.Item1 ()) {
					waits.Remove (wait);
					wait.Item2 ();
				}
			}
			if (Application.requested != null)
				Application.Load (Application.requested);
		}

		static IEnumerable<MonoBehaviour> Active () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.scripts);
		}

		/// <summary>Calls a script's method by name, as the engine does, with the argument if it takes one.</summary>
		internal static object Call (MonoBehaviour script, string methodName, object value) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke (script, method.GetParameters ().Length == 0 ? null : new[] { value });
		}

		/// <summary>Runs a coroutine to its next yield and waits there as the yielded object asks.</summary>
		internal static void Step (IEnumerator routine) {
			if (!routine.MoveNext ())
				return;
			Func<bool> due = () => true;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			WaitForSecondsRealtime realtimeWait = routine.Current as WaitForSecondsRealtime;
			if (wait != null) {
				double end = Time.time + wait.seconds;
				due = () => Time.time >= end;
			}
			if (realtimeWait != null) {
				double end = Time.realtime + realtimeWait.seconds;
				due = () => Time.realtime >= end;
			}
			waits.Add (Tuple.Create (due, () => Step (routine)));
		}
	}
}
