// Stands in for the Unity engine: values, time, saved values, application, input, sound and the
// other small parts the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : new Vector3(); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// identity here is the all-zero default, unlike Unity, whose identity has w = 1.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	/// <summary>time and deltaTime are scaled by timeScale.</summary>
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Application {
		/// <summary>Scenes are numbered in the order they were first loaded.</summary>
		public static int loadedLevel { get { return Engine.sceneNames.IndexOf(Engine.Scene); } }

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.sceneToLoad = name; }
		public static void LoadLevel(int index) { LoadLevel(Engine.sceneNames[index]); }

		public static void Quit() {
			Engine.Log("quit");
			Engine.Quit = true;
		}

		/// <summary>
		/// Only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("url: " + url); }
	}

	/// <summary>
	/// Only these two keys exist here, unlike Unity's full key list.
	/// </summary>
	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		/// <summary>
		/// Both overloads only log the clip's name and ignore the volume scale; unlike Unity, no
		/// sound plays.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { Engine.Log("sound: " + clip.name); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { PlayOneShot(clip); }
	}

	public class Animation : Behaviour {
		/// <summary>
		/// Always returns true, while Unity returns false when there is no clip of that name.
		/// </summary>
		public bool Play(string animation) {
			Engine.Log("animation: " + animation);
			return true;
		}
	}

	public class Camera : Behaviour {
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (var go in Engine.Objects) {
					if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				}
				return null;
			}
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}
}
