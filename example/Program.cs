// Plays the engine's part for the menu and Game scenes, which are engine files and not written here:
// it builds their objects, wires the fields that the scenes would, calls Start and Update, and sends
// each button click to the public method of play that bears its name.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	static readonly string[] keys = { "levelCity", "levelDesert", "levelForest", "lockCity", "lockDesert", "lockForest",
		"CarColor", "blueExtra", "redExtra", "brownExtra", "SilverExtra" };

	/// <summary>
	/// Loads the menu with only the saved "KEY=N" values: a GameObject for each GameObject field of
	/// play, four locked buttons (levels 2 to 5) and lock icons an area, then calls play.Start.
	/// </summary>
	public static play Menu (params string[] saved) {
		PlayerPrefs.DeleteAll ();
		foreach (string[] pair in saved.Select (s => s.Split ('=')))
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
		Application.LoadLevel ("Menu");
		play menu = new GameObject ("Menu").AddComponent<play> ();
		foreach (FieldInfo field in typeof (play).GetFields ()) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (menu, new GameObject (field.Name));
			else if (field.FieldType == typeof (GameObject[]))
				field.SetValue (menu, Enumerable.Range (2, 4).Select (level => new GameObject (field.Name + level)).ToArray ());
		}
		foreach (GameObject levelButton in LevelButtons (menu))
			levelButton.AddComponent<Button> ().interactable = false;
		menu.button = new GameObject ("button").AddComponent<AudioSource> ();
		menu.loadingCanvas = new GameObject ("loadingCanvas").AddComponent<Canvas> ();
		menu.loadingCanvas.enabled = false;
		Send (menu, "Start");
		return menu;
	}

	/// <summary>
	/// Builds the loaded Game scene: a cube tagged "Cubes" at each "X,Y,Z", and the arrow at the
	/// origin with Aim and its CubeArrow; then calls Aim.Start and one Update.
	/// </summary>
	public static Aim Game (params string[] cubes) {
		foreach (float[] at in cubes.Select (c => c.Split (',').Select (n => float.Parse (n, CultureInfo.InvariantCulture)).ToArray ())) {
			GameObject cube = new GameObject ("Cube");
			cube.tag = "Cubes";
			cube.transform.position = new Vector3 (at [0], at [1], at [2]);
		}
		Aim arrow = new GameObject ("Arrow").AddComponent<Aim> ();
		arrow.CubeArrow = new GameObject ("CubeArrow");
		Send (arrow, "Start");
		Send (arrow, "Update");
		return arrow;
	}

	/// <summary>The level buttons of City, Desert and Forest, in that order.</summary>
	public static GameObject[] LevelButtons (play menu) {
		return menu.Citylevelbtn.Concat (menu.Desertlevelbtn).Concat (menu.Forestlevelbtn).ToArray ();
	}

	/// <summary>Calls a script's method by name, as the engine sends Start, Update and clicks.</summary>
	public static void Send (object script, string method) {
		script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (script, null);
	}

	/// <summary>The names of play's GameObject fields that are active, in their declared order.</summary>
	public static string Active (play menu) {
		return string.Join (" ", typeof (play).GetFields ().Where (f => f.GetValue (menu) is GameObject go && go.activeInHierarchy).Select (f => f.Name));
	}

	/// <summary>The PlayerPrefs keys that play uses, as "KEY=N".</summary>
	public static string Prefs () {
		return string.Join (" ", keys.Select (key => key + "=" + PlayerPrefs.GetInt (key)));
	}
}

public static class Program {
	public static void Main (string[] args) {
		play menu = Scenes.Menu (args.Where (a => a.Contains ('=')).ToArray ());
		Print (menu);
		foreach (string word in args.Where (a => !a.Contains ('=') && !a.Contains (','))) {
			MethodInfo click = typeof (play).GetMethod (word, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (click == null) {
				Console.WriteLine ("no button named " + word + ": skipped");
				continue;
			}
			Console.WriteLine ("> click " + word);
			menu.button.Stop ();
			click.Invoke (menu, null);
			Print (menu);
			if (Application.loadedLevelName == "Game") {
				Aim arrow = Scenes.Game (args.Where (a => a.Contains (',')).ToArray ());
				Console.WriteLine ("Game loaded: CubeArrow " + (arrow.CubeArrow.activeInHierarchy ? "shown" : "hidden") + ", arrow points " + arrow.transform.forward);
				return;
			}
		}
	}

	static void Print (play menu) {
		Console.WriteLine ("  active: " + Scenes.Active (menu));
		Console.WriteLine ("  level buttons open: " + string.Join (" ", Scenes.LevelButtons (menu).Where (b => b.GetComponent<Button> ().interactable).Select (b => b.name)));
		Console.WriteLine ("  loading canvas " + (menu.loadingCanvas.enabled ? "on" : "off") + ", click sound " + (menu.button.isPlaying ? "played" : "not played"));
		Console.WriteLine ("  " + Scenes.Prefs ());
	}
}
