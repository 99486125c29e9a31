/*
 * Builds each scene's starting objects for the engine: Build is the engine's builder and picks the
 * scene by its lowercased name. Script<T> attaches a script and runs an optional setup. It then
 * fills each public field still null with the scene object of the field's name, made if missing,
 * or with an AudioClip of that name. Hide deactivates objects by name, so it comes after the
 * Script calls whose fields create them, and Find and Place reuse an existing object before making
 * one.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of each scene: its objects, named after the scripts' fields, in the state the
/// scene starts in.
/// </summary>
public static class Scenes {

	public static void Build(string scene) {
		// Lowercasing lets Store and store both match. The exact names are tested before the
		// StartsWith branch, so level_selection and levelslectionservival never fall into Level.
		string name = scene.ToLowerInvariant();
		if (name == "main") {
			Script<manue>("manue");
			Hide("Exit_pannel", "settingpanal");
		} else if (name == "manumanager") {
			Script<manumanager>("manumanager");
			Hide("loading", "Exit_pannel");
		} else if (name == "store") {
			var camera = new GameObject("Main Camera") { tag = "MainCamera" };
			camera.AddComponent<Camera>();
			camera.transform.position = new Vector3(0, 10, -5);
			Script<PanCamera>("PanCamera", p => p.objects = Enumerable.Range(0, 5).Select(i => Place("car" + i, i * 10, 0, 0)).ToArray());
			Hide("BuyBtn", "priceTag", "notificationPanel", "videoPanalLoading", "videoPanalLoadingFail");
		} else if (name == "level_selection") {
			Script<level_selection>("level_selection").LevelSelectionPanel.AddComponent<Animation>();
			for (int i = 0; i < 12; i++) {
				// Twelve buttons sit in two rows of six, 150 apart: btn4 (i = 3) is at x = 3 * 150
				// - 375 = 75, y = 0, and btn7 starts the second row at x = -375, y = -150.
				Find("btn" + (i + 1)).transform.localPosition = new Vector3(i % 6 * 150 - 375, i < 6 ? 0 : -150, 0);
			}
			Hide("rightArrowfade", "leftarrowbtn", "lockbtn");
		} else if (name == "levelslectionservival") {
			Script<levelslectionservival>("levelslectionservival");
			Hide("loading", "lockbtn");
		} else if (name == "loadingscene") {
			Script<loadingScene>("loadingScene");
		} else if (name == "loadingservival") {
			Script<loadingServival>("loadingServival");
		} else if (name.StartsWith("level")) {
			Level();
		}
	}

	static void Level() {
		Script<GameManager>("GameManager");
		Hide("Pausepanal", "levelComplete", "levelFail", "Helppanal", "wrongimag", "Ow");
		// The setup runs before the field fill, so the fields it sets are kept, not replaced.
		Script<Timer>("Timer", t => {
			t.gameTime = 60;
			t.missionFail = Find("levelFail");
			t.gamepanal = Find("gameplay");
		});
		var cars = Script<invokeCar>("invokeCar");
		foreach (var car in new[] { cars.car1, cars.car2, cars.car3, cars.car4, cars.car5 }) {
			car.tag = "Player";
			car.SetActive(false);
		}
		// point2 is made first so that point1's nextPoint can refer to it.
		var point2 = Script<parkingpractice>("point2", p => p.nextPoint = Find("levelComplete"));
		point2.transform.position = new Vector3(0, 0, -30);
		point2.imageprocess.fillAmount = 0;
		Hide("point2", "pimage");
		Script<parkingPoint>("point1", p => p.nextPoint = point2.gameObject).transform.position = new Vector3(20, 0, 0);
		Script<ArrowLookAt>("arrow", a => a.points = new[] { Find("point1").transform, point2.transform });
		Script<limo>("limo");
		var blood = new GameObject("blood");
		// Once out of the object list, blood is neither found by name nor removed with the scene;
		// the stag only holds it.
		Engine.Objects.Remove(blood);
		Script<StagScript>("stag", s => s.bloodimage = blood).gameObject.AddComponent<Animation>();
		Place("stag", 0, 0, 50);
		Script<stop>("stop");
		Script<move>("pedestrian").gameObject.tag = "pas";
		Place("pedestrian", -10, 0, 0);
		Script<soundController>("music", s => s.GetComponent<AudioSource>().volume = 0.5f);
		// The car camera rig hands the chosen car to its child camera.
		var chosen = Find("car" + (PlayerPrefs.GetInt("SelectedCar") + 1));
		// SelectedCar 0 picks car1. A number with no such car leaves chosen null, and the camera
		// then gets no player and no parent.
		var fixedCam = Script<RCCChildFixedCam>("camera", c => c.player = chosen?.transform);
		fixedCam.transform.SetParent(chosen?.transform);
		fixedCam.transform.localPosition = new Vector3(3, 2, -6);
	}

	/// <summary>
	/// Adds the script, with an AudioSource, to the named object. Fields that setup leaves empty
	/// get the scene's object of the field's name, made if missing, or a clip of that name.
	/// </summary>
	static T Script<T>(string name, Action<T> setup = null) where T : MonoBehaviour, new() {
		var go = Find(name) ?? new GameObject(name);
		go.AddComponent<AudioSource>();
		var script = go.AddComponent<T>();
		setup?.Invoke(script);
		// Only public instance fields still null are filled. An Image or Text field gets that
		// component on the object of its name, added if missing; a newly made object gets a
		// RectTransform.
		foreach (var field in typeof(T).GetFields()) {
			if (field.IsStatic || field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(script, new AudioClip { name = field.Name });
			} else if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Image) || field.FieldType == typeof(Text)) {
				var target = Find(field.Name);
				if (target == null) {
					target = new GameObject(field.Name);
					target.AddComponent<RectTransform>();
				}
				field.SetValue(script, field.FieldType == typeof(Image) ? target.GetComponent<Image>() ?? target.AddComponent<Image>()
					: field.FieldType == typeof(Text) ? target.GetComponent<Text>() ?? target.AddComponent<Text>() : (object)target);
			}
		}
		return script;
	}

	public static GameObject Find(string name) {
		return Engine.Objects.FirstOrDefault(g => string.Equals(g.name, name, StringComparison.OrdinalIgnoreCase));
	}

	static GameObject Place(string name, float x, float y, float z) {
		var go = Find(name) ?? new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static void Hide(params string[] names) {
		// Each name must already exist in the scene.
		foreach (var name in names) Find(name).SetActive(false);
	}
}
