// The host's part, played here in place of the engine: it creates the persistent audio object and
// the Admob object, loads scenes, fills each script's empty art, skin, font, sound and object
// fields as the scene would, runs frames (Update, then OnGUI) and passes on typed clicks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>The build settings' order, which Application.LoadLevel (int) reads.</summary>
	static readonly string[] buildLevels = { "Loading", "Settings", "MainMenu", "Tracks", "Car Garage", "CarScene", "desrt", "Map3" };

	/// <summary>The script of each scene. Of the race levels only the minimap camera is in this
	/// project; any other level is an empty scene.</summary>
	static readonly Dictionary<string, Type> sceneScripts = new Dictionary<string, Type> {
		{ "MainMenu", typeof(MenuScript) },
		{ "Tracks", typeof(TrackSelectionMenu) },
		{ "Settings", typeof(SettingsButton) },
		{ "Loading", typeof(Loading) },
		{ "CarScene", typeof(MiniCameraScript) },
		{ "desrt", typeof(MiniCameraScript) },
		{ "Map3", typeof(MiniCameraScript) },
	};

	public static GameObject audio, admob;
	public static string level;
	/// <summary>The scripts of the loaded scene.</summary>
	public static MonoBehaviour[] scene = new MonoBehaviour[0];
	static MonoBehaviour[] persistent = new MonoBehaviour[0];
	static int frame;

	public static void Main (string[] args)
	{
		Launch (args.Length == 2 ? int.Parse (args [0]) : 1024, args.Length == 2 ? int.Parse (args [1]) : 768);
		for (string line; (line = Console.ReadLine ()) != null;) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && float.TryParse (words [0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
				&& float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
				Frame (new Vector3 (x, y, 0));
			else
				for (int n = words.Length == 2 && int.TryParse (words [1], out var count) ? count : 1; n > 0; n--)
					Frame ();
		}
	}

	/// <summary>Starts the game on a screen of that size, ending the objects of an earlier launch.</summary>
	public static void Launch (int width, int height)
	{
		foreach (var script in persistent.Concat (scene))
			UnityEngine.Object.Destroy (script.gameObject);
		scene = new MonoBehaviour[0];
		Screen.width = width;
		Screen.height = height;
		Application.levels = buildLevels;
		audio = new GameObject ("Audio");
		admob = new GameObject ("Admob");
		persistent = new[] { Fill (audio, typeof(Music)), Fill (audio, typeof(FXSound)), Fill (admob, typeof(Admob)) };
		Call (persistent, "Start");
		Load ("MainMenu");
	}

	public static void Load (string name)
	{
		Application.LoadLevel (name);
		LoadAsked ();
	}

	/// <summary>Runs one frame, with the click at that screen pixel if one is given, then loads the
	/// level that a script asked for.</summary>
	public static void Frame (Vector3? click = null)
	{
		Console.WriteLine ("-- frame " + ++frame + " in " + level + (click == null ? "" : ", click at " + click.Value.x + " " + click.Value.y));
		var running = persistent.Concat (scene).Where (script => script.gameObject.activeSelf).ToArray ();
		Call (running, "Update");
		GUI.click = click;
		Call (running, "OnGUI");
		GUI.click = null;
		LoadAsked ();
	}

	static void LoadAsked ()
	{
		while (Application.levelAsked != null) {
			level = Application.levelAsked;
			Application.levelAsked = null;
			foreach (var script in scene)
				UnityEngine.Object.Destroy (script.gameObject);
			sceneScripts.TryGetValue (level, out var type);
			scene = type == null ? new MonoBehaviour[0] : new[] { Fill (new GameObject (level), type) };
			Console.WriteLine ("Loaded level " + level + " holding " + (type == null ? "no script of this project" : type.Name));
			Call (scene, "Start");
		}
	}

	static void Call (IEnumerable<MonoBehaviour> scripts, string method)
	{
		foreach (var script in scripts)
			script.GetType ().GetMethod (method, Type.EmptyTypes)?.Invoke (script, null);
	}

	/// <summary>Adds the script and fills its empty fields as the scene would: blank art, skins,
	/// fonts and sounds named after the field, and the Admob object.</summary>
	static MonoBehaviour Fill (GameObject owner, Type type)
	{
		var script = (MonoBehaviour)owner.AddComponent (type);
		foreach (var field in type.GetFields ()) {
			if (field.GetValue (script) != null)
				continue;
			if (field.FieldType == typeof(GameObject))
				field.SetValue (script, admob);
			else if (typeof(Texture).IsAssignableFrom (field.FieldType))
				field.SetValue (script, new Texture2D (100, 100) { name = field.Name });
			else if (field.FieldType == typeof(GUISkin) || field.FieldType == typeof(Font) || field.FieldType == typeof(AudioClip)) {
				var asset = (UnityEngine.Object)Activator.CreateInstance (field.FieldType);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
		return script;
	}
}
