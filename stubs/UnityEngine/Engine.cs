// Stands in for the Unity engine's player loop: frames, Invoke timing, scene loading and keys.
// A host calls it; the scripts never do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		internal class Call {
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		/// <summary>The objects of the loaded scene, children too.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>Fills a scene by name with its objects; set by the host.</summary>
		public static Action<string> Builder;
		/// <summary>Where the engine prints its lines.</summary>
		public static Action<string> Log = Console.WriteLine;
		public static string Scene { get; private set; }
		public static bool Quit { get; internal set; }
		public static IDictionary<string, object> Saved { get { return PlayerPrefs.values; } }

		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		internal static readonly List<string> sceneNames = new List<string>();
		internal static string sceneToLoad;
		internal static KeyCode keyDown, nextKey;

		/// <summary>Starts the game afresh in a scene: nothing saved, time running, full volume.</summary>
		public static void Boot(string scene) {
			PlayerPrefs.values.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Quit = false;
			Application.LoadLevel(scene);
			Frame(0.02f);
		}

		/// <summary>The key is down for the next frame.</summary>
		public static void PressKey(KeyCode key) { nextKey = key; }

		/// <summary>One frame of the given real time; scaled time follows Time.timeScale.</summary>
		public static void Frame(float seconds) {
			if (sceneToLoad != null) Load();
			keyDown = nextKey;
			nextKey = KeyCode.None;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Wake();
			foreach (var b in Running()) {
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (var b in Running()) b.Call("Update");
			foreach (var call in invokes.Where(c => c.due <= Time.time + 0.001f).OrderBy(c => c.due).ToList()) {
				if (invokes.Remove(call)) call.target.Call(call.method);
			}
			foreach (var b in Running()) b.Call("LateUpdate");
			keyDown = KeyCode.None;
			foreach (var go in toDestroy.ToList()) Remove(go);
			toDestroy.Clear();
			if (sceneToLoad != null) Load();
		}

		static List<MonoBehaviour> Running() {
			return Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Wake() {
			foreach (var b in Running()) {
				if (!b.awoken) {
					b.awoken = true;
					b.Call("Awake");
				}
			}
		}

		static void Remove(GameObject go) {
			foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
			invokes.RemoveAll(c => ReferenceEquals(c.target.gameObject, go));
			Objects.Remove(go);
		}

		// The old scene's objects go, the builder fills the new one, then its active scripts wake.
		static void Load() {
			string name = sceneToLoad;
			sceneToLoad = null;
			foreach (var go in Objects.ToList()) Remove(go);
			invokes.Clear();
			toDestroy.Clear();
			if (!sceneNames.Contains(name)) sceneNames.Add(name);
			Scene = name;
			Log("scene: " + name);
			Builder?.Invoke(name);
			Wake();
		}
	}
}
