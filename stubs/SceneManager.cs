// Stands in for Unity's scenes and player loop, which can't be had here. The public members are the
// host's part alone: register the build list, load a scene, run one frame, press a key for the next
// frame and let two objects meet. Messages go by name to the scripts' own methods, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>The loaded scene's objects, in the order they were made.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		internal static int loadedIndex;
		internal static object pending;
		static Dictionary<int, (string name, Action build)> buildList = new Dictionary<int, (string, Action)>();
		static bool building;
		static List<Routine> routines = new List<Routine>();
		static List<Routine> invokes = new List<Routine>();
		static HashSet<(MonoBehaviour, string)> logged = new HashSet<(MonoBehaviour, string)>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public float wait;
		}

		public static void Register(int index, string name, Action build) => buildList[index] = (name, build);

		/// <summary>Destroys the old scene's objects, then builds, awakes and starts the new one.</summary>
		public static void Load(int index) {
			foreach (GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			loadedIndex = index;
			sceneName = buildList[index].name;
			Console.WriteLine("[scene] " + sceneName);
			building = true;
			buildList[index].build();
			building = false;
			foreach (GameObject obj in objects.ToArray())
				if (obj.activeInHierarchy)
					Wake(obj);
			StartAll();
		}

		public static void PressKey(KeyCode key) => Input.down = key;

		/// <summary>Starts, Updates, then due Invokes and coroutines; a scene load ends the frame.</summary>
		public static void RunFrame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			StartAll();
			foreach (MonoBehaviour script in Scripts())
				if (script.started && script.isActiveAndEnabled)
					Send(script, "Update");
			foreach (Routine call in invokes.ToArray()) {
				call.wait -= Time.deltaTime;
				if (call.wait <= 0 && invokes.Remove(call) && !call.owner.gameObject.destroyed)
					Send(call.owner, call.method);
			}
			foreach (Routine routine in routines.ToArray()) {
				routine.wait -= Time.deltaTime;
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (routine.wait <= 0)
					Step(routine);
			}
			Input.down = null;
			if (pending != null) {
				object scene = pending;
				pending = null;
				Load(scene as int? ?? buildList.First(s => s.Value.name == (string)scene).Key);
			}
		}

		/// <summary>Trigger messages when either collider is a trigger, else collision messages, to both.</summary>
		public static void Meet(GameObject a, GameObject b) {
			Collider first = a.GetComponent<Collider>(), second = b.GetComponent<Collider>();
			if (first == null || second == null || !first.isActiveAndEnabled || !second.isActiveAndEnabled)
				return;
			bool trigger = first.isTrigger || second.isTrigger;
			foreach (string message in trigger ? new[] { "OnTriggerEnter", "OnTriggerStay" } : new[] { "OnCollisionEnter", "OnCollisionStay" }) {
				Deliver(a, message, trigger ? second : new Collision(second));
				Deliver(b, message, trigger ? first : new Collision(first));
			}
		}

		static void Deliver(GameObject obj, string message, object other) {
			if (obj.activeInHierarchy)
				foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
					Send(script, message, other);
		}

		static IEnumerable<MonoBehaviour> Scripts() => objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>());

		static void StartAll() {
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && script.isActiveAndEnabled) {
					script.started = true;
					Send(script, "Start");
				}
		}

		/// <summary>Awake the first time the object is active, OnEnable each time.</summary>
		static void Wake(GameObject obj) {
			obj.activeSince = Time.time;
			foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>()) {
				if (!script.awoken) {
					script.awoken = true;
					Send(script, "Awake");
				}
				if (script.enabled)
					Send(script, "OnEnable");
			}
		}

		internal static void Activate(GameObject obj) {
			if (building)
				return;
			Wake(obj);
			foreach (Transform child in obj.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Activate(child.gameObject);
		}

		internal static MethodInfo Method(MonoBehaviour script, string name) =>
			script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		static void Send(MonoBehaviour script, string message, object argument = null) {
			MethodInfo method = Method(script, message);
			if (method != null)
				Guard(script, message, () => method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument }));
		}

		/// <summary>An exception is logged once per script and message, and the frame goes on.</summary>
		static bool Guard(MonoBehaviour script, string message, Action call) {
			try {
				call();
				return true;
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				if (logged.Add((script, message)))
					Console.WriteLine($"[error] {script.GetType().Name}.{message}: {cause.GetType().Name}: {cause.Message}");
				return false;
			}
		}

		internal static void Delay(MonoBehaviour script, string method, float time) =>
			invokes.Add(new Routine { owner = script, method = method, wait = time });

		internal static void StartRoutine(MonoBehaviour script, IEnumerator body) {
			Routine routine = new Routine { owner = script, body = body };
			routines.Add(routine);
			Step(routine);
		}

		/// <summary>Runs the coroutine to its next yield; WaitForSeconds counts scaled time.</summary>
		static void Step(Routine routine) {
			bool more = false;
			if (Guard(routine.owner, "coroutine", () => more = routine.body.MoveNext()) && more)
				routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
			else
				routines.Remove(routine);
		}
	}
}
