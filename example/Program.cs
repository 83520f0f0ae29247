// Plays Unity's part for one round of the game: builds the objects of the scene that
// Application.LoadLevel asked for, fills the scripts' fields as the Inspector would, calls Start
// once and Update each frame, and presses the buttons that a player would tap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	// The panels that a scene holds hidden until a script shows them.
	static readonly string[] hiddenAtStart = { "quitpanel", "l1", "LevelComplete", "LevelComple", "a8", "levelfail", "paus1" };

	static int scene = -1;
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	// A scene holds one object of each name: GM's fps and Timer's fps are the same counter.
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	static void Main () {
		Time.unscaledDeltaTime = 0.5f;
		Frame();
		Show("main menu");
		MainM menu = Find<MainM>();
		menu.Quit();
		Show("Quit");
		menu.No();
		Show("No");
		menu.Share();
		menu.PlayGame();
		Frame();
		Show("PlayGame: the level select, nothing unlocked yet");
		Find<LevelManager>().Level1();
		Show("Level1");
		Frame();
		Frame();
		Frame();
		Show("level 1, three frames of countdown");
		Find<pausemanager>().pause();
		Frame();
		Frame();
		Show("pause, two frames: the countdown holds");
		Find<pausemanager>().Resume();
		Show("Resume");
		GM1 level = Find<GM1>();
		foreach (FieldInfo enemy in typeof(GM1).GetFields().Where(f => f.Name.StartsWith("Enemy"))) {
			UnityEngine.Object.Destroy((GameObject)enemy.GetValue(level));
			Frame();
			Show(enemy.Name + " destroyed");
		}
		Find<ManageSecenShifting>().NextLevel();
		Frame();
		Show("NextLevel: the level select, with what code 1 unlocks");
		Input.keyReleased = KeyCode.Escape;
		Frame();
		Show("back key: the game quits = " + Application.quitRequested);
	}

	// One frame: the scene that was asked for is loaded first, then every script's Update runs.
	static void Frame () {
		if (Application.loadedLevel != scene)
			Load();
		foreach (MonoBehaviour script in scripts)
			script.gameObject.SendMessage("Update");
		Input.keyReleased = null;
	}

	static void Load () {
		scene = Application.loadedLevel;
		scripts.Clear();
		objects.Clear();
		if (scene == 0) {
			Add(typeof(MainM));
			Add(typeof(StartAppBackPlugin));
		}
		else if (scene == 1) {
			Add(typeof(LevelManager));
			Add(typeof(unlock));
			Add(typeof(StartAppBackPlugin));
		}
		else {
			Add(typeof(GM1).Assembly.GetType("GM" + (scene - 1)));
			((Timer)Add(typeof(Timer))).text = new GameObject("text").AddComponent<Text>();
			Add(typeof(pausemanager));
			Add(typeof(ManageSecenShifting));
		}
		foreach (MonoBehaviour script in scripts)
			script.gameObject.SendMessage("Start");
	}

	// The level select holds its locked buttons (even g) shown, and the unlocked ones (odd g, a) hidden.
	static MonoBehaviour Add (Type type) {
		MonoBehaviour script = new GameObject(type.Name).AddComponent(type);
		foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			string name = field.Name;
			if (!objects.ContainsKey(name)) {
				objects[name] = new GameObject(name);
				objects[name].SetActive(!hiddenAtStart.Contains(name) && !(script is unlock && (name[0] == 'a' || int.Parse(name.Substring(1)) % 2 == 1)));
			}
			field.SetValue(script, objects[name]);
		}
		scripts.Add(script);
		return script;
	}

	static T Find<T> () where T : MonoBehaviour {
		return scripts.OfType<T>().First();
	}

	static void Show (string step) {
		Console.WriteLine("== scene " + scene + ": " + step);
		foreach (MonoBehaviour script in scripts) {
			List<GameObject> held = script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject))
				.Select(f => (GameObject)f.GetValue(script)).Where(o => o != null).ToList();
			if (held.Count > 0)
				Console.WriteLine("   " + script.GetType().Name + " shows [" + string.Join(" ", held.Where(o => o.activeSelf).Select(o => o.name))
					+ "], hides [" + string.Join(" ", held.Where(o => !o.activeSelf).Select(o => o.name)) + "]");
			Timer timer = script as Timer;
			if (timer != null)
				Console.WriteLine("   countdown " + timer.text.text + " in " + timer.text.color);
		}
		Console.WriteLine("   code " + PlayerPrefs.GetInt("code") + ", banner " + AdsManager.Instance.banner + ", interstitials " + AdsManager.Instance.interstitials);
	}
}
