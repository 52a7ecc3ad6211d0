// Stands in for Unity, which can't be had here: time, maths, input, preferences, the application, sound,
// particles, colliders and the UI pieces that src/ calls, each writing a line where a player would
// see or hear something.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Time {
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		/// <summary>Scaled time since the app run began.</summary>
		public static float time { get; internal set; }
	}

	public static class Mathf {
		public static int Max(int a, int b) => Math.Max(a, b);
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static KeyCode? down;

		/// <summary>True only in the frame for which the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) => down == key;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		/// <summary>Read by the host to show the saved preferences.</summary>
		public static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => saved[key] = value;
	}

	public static class Application {
		public static event Action quitting;

		public static int loadedLevel => SceneManager.loadedIndex;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => SceneManager.pending = index;

		public static void LoadLevel(string name) => SceneManager.pending = name;

		public static void Quit() {
			Console.WriteLine("[quit]");
			quitting?.Invoke();
		}

		public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine("[log] " + message);
	}

	/// <summary>A named blank placeholder: no sound data.</summary>
	public class AudioClip {
		public string name;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play() => PlayOneShot(clip);

		public void PlayOneShot(AudioClip sound) {
			if (isActiveAndEnabled)
				Console.WriteLine("[sound] " + sound.name);
		}
	}

	public class ParticleSystem : Component {
		public float duration = 5f;

		/// <summary>Alive for its duration after its object became active.</summary>
		public bool IsAlive(bool withChildren) => Time.time - gameObject.activeSince < duration;
	}

	public class Collider : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
	}

	public class Collision {
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;

		internal Collision(Collider other) { collider = other; }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type) { }
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour {
	}
}
