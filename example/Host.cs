/*
 * Drives the game from text commands. Main installs Scenes.Build as the scene builder, boots scene
 * main and hands each line of standard input to Do until input ends or Engine.Quit is set. Do
 * dispatches on the first word. When they act, load, click, key and the touch commands end with
 * one engine frame, so a scene load, Invoke or key press they cause takes effect before the next
 * line. All state lives in Engine, PlayerPrefs and the scene objects.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game in scene main and takes the commands of the jobs list from standard input, one
/// a line, until the input ends or the game quits.
/// </summary>
public static class Host {

	const float FrameTime = 0.02f;

	public static void Main() {
		// The builder must be set before Boot, because Boot loads the scene and the engine's
		// loader calls the builder to fill it.
		Engine.Builder = Scenes.Build;
		Engine.Boot("main");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) {
			Do(line);
		}
	}

	public static void Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1] : null;
		switch (words[0]) {
		case "load":
			Application.LoadLevel(arg);
			Engine.Frame(FrameTime);
			break;
		case "click":
			// The method is always the last word, and an object name is taken only from three or
			// more words: click setting searches every object, and click GameManager RightDown
			// searches only GameManager.
			Click(words.Length > 2 ? arg : null, words[words.Length - 1]);
			break;
		case "key":
			if (Enum.TryParse(arg, out KeyCode key)) {
				Engine.PressKey(key);
				Engine.Frame(FrameTime);
			} else {
				Engine.Log("unknown key: " + arg);
			}
			break;
		case "wait":
			if (!double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) {
				Engine.Log("not a number: " + arg);
				break;
			}
			// Seconds become whole frames, rounded up. The small subtraction keeps float error
			// from adding a frame: 2 / 0.02f is slightly above 100 and would round up to 101, but
			// 99.999 rounds to 100. Zero or negative seconds run no frame.
			for (int i = (int)Math.Ceiling(seconds / FrameTime - 0.001); i > 0; i--) Engine.Frame(FrameTime);
			break;
		case "enter":
		case "exit":
		case "hit":
			Touch(words[0], arg, words.Length > 2 ? words[2] : null);
			break;
		case "pref":
			string value = string.Join(" ", words.Skip(2));
			// Words after the key are joined back with single spaces. A whole number is saved as
			// an int and anything else as a string, so cash 10000 stores 10000 and SoundStatus ON
			// stores ON.
			if (int.TryParse(value, out int number)) PlayerPrefs.SetInt(arg, number);
			else PlayerPrefs.SetString(arg, value);
			break;
		case "show":
			Show();
			break;
		default:
			Engine.Log("unknown command: " + words[0]);
			break;
		}
	}

	// A UI button: the public method of the scene's script that has it, then one frame.
	static void Click(string objectName, string method) {
		// Candidates are scripts on objects whose name matches case-insensitively, or on all
		// objects when no name is given. DeclaredOnly keeps inherited members such as Invoke from
		// counting as buttons.
		var targets = Engine.Objects
			.Where(g => objectName == null || string.Equals(g.name, objectName, StringComparison.OrdinalIgnoreCase))
			.SelectMany(g => g.GetComponents<MonoBehaviour>())
			.Select(s => (script: s, method: s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
			.Where(t => t.method != null).ToList();
		if (targets.Count != 1) {
			Engine.Log(targets.Count == 0 ? "no button: " + (objectName == null ? "" : objectName + " ") + method : "which object has " + method + "? " + string.Join(", ", targets.Select(t => t.script.gameObject.name)));
			return;
		}
		try {
			targets[0].method.Invoke(targets[0].script, null);
		} catch (TargetInvocationException e) {
			Engine.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
		Engine.Frame(FrameTime);
	}

	// Physics: OTHER's collider enters or leaves OBJECT's trigger, or OTHER collides with OBJECT.
	static void Touch(string what, string objectName, string otherName) {
		var target = Scenes.Find(objectName ?? "");
		var other = Scenes.Find(otherName ?? "");
		if (target == null || other == null || !target.activeInHierarchy || !other.activeInHierarchy) {
			Engine.Log("no active objects: " + objectName + " " + otherName);
			return;
		}
		var collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
		if (what == "enter") target.SendMessage("OnTriggerEnter", collider);
		else if (what == "exit") target.SendMessage("OnTriggerExit", collider);
		else target.SendMessage("OnCollisionEnter", new Collision(other));
		Engine.Frame(FrameTime);
	}

	static void Show() {
		Engine.Log(string.Format(CultureInfo.InvariantCulture, "scene {0}, time scale {1}, listener volume {2}", Engine.Scene, Time.timeScale, AudioListener.volume));
		Engine.Log("saved: " + string.Join(", ", Engine.Saved.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
		foreach (var go in Engine.Objects.Where(g => g.activeInHierarchy)) {
			string line = go.name;
			if (go.GetComponent<Text>() != null) line += " text \"" + go.GetComponent<Text>().text + "\"";
			if (go.GetComponent<Image>() != null) line += " fill " + go.GetComponent<Image>().fillAmount.ToString(CultureInfo.InvariantCulture);
			line += " at " + go.transform.position + " facing " + go.transform.forward;
			if (go.GetComponent<AudioSource>() != null) line += " volume " + go.GetComponent<AudioSource>().volume.ToString(CultureInfo.InvariantCulture);
			Engine.Log("  " + line);
		}
	}
}
