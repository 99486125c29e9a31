using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh in main, as the host does, and plays typed commands.</summary>
public abstract class Play {

	protected readonly List<string> log = new List<string>();

	protected Play() {
		Engine.Builder = Scenes.Build;
		Engine.Log = log.Add;
		Engine.Boot("main");
	}

	protected static void Do(params string[] commands) {
		foreach (var command in commands) Host.Do(command);
	}

	protected static GameObject Find(string name) { return Scenes.Find(name); }
	protected static bool Shown(string name) { return Find(name) != null && Find(name).activeInHierarchy; }
	protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }
	protected static float Fill(string name) { return Find(name).GetComponent<Image>().fillAmount; }
	protected int Count(string line) { return log.Count(l => l == line); }
}
