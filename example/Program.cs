// Does the engine's part: builds the scenes, calls Start, then each frame FixedUpdate on its fixed steps, Update and OnGUI, feeds the input typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Host {
	private GameObject scene;
	// 100 frames a second and a fixed step every other frame, as on a device whose frame rate passes the physics rate.
	private const float frameTime = 0.01f, fixedStep = 0.02f;
	private int frame;

	public Host() {
		Application.quitRequested = false;
		Load(0);
	}

	// Scene 0 is the menu: GUIMenu, Sound and an AudioSource on one object. Scene 1 is the game: GUIGame and Swipe.
	private void Load(int level) {
		scene = new GameObject();
		if (level == 0) {
			scene.AddComponent<AudioSource>();
			scene.AddComponent<Sound>();
			scene.AddComponent<GUIMenu>().clicSound = new AudioClip { name = "click" };
		}
		else {
			scene.AddComponent<GUIGame>();
			scene.AddComponent<Swipe>();
		}
		Application.loadedLevel = level;
		scene.SendMessage("Start");
	}

	private void Frame(List<string> records) {
		GUI.drawn.Clear();
		Time.deltaTime = fixedStep;
		if (++frame % 2 == 0)
			scene.SendMessage("FixedUpdate");
		Time.deltaTime = frameTime;
		scene.SendMessage("Update");
		scene.SendMessage("OnGUI");
		GUI.click = null;
		Input.keyDown = KeyCode.None;
		Input.touches = new Touch[0];
		AudioSource source = scene.GetComponent<AudioSource>();
		if (source != null) {
			foreach (string clip in source.played)
				records.Add("played " + clip);
			source.played.Clear();
		}
		if (Application.openedURL != null)
			records.Add("opened " + Application.openedURL);
		if (Social.leaderboardShown)
			records.Add("leaderboard shown");
		Application.openedURL = null;
		Social.leaderboardShown = false;
		if (Application.requestedLevel >= 0) {
			records.Add("loaded level " + Application.requestedLevel);
			Load(Application.requestedLevel);
			Application.requestedLevel = -1;
		}
	}

	// One command: its input goes into one frame, then one more frame draws the screen. Returns what was recorded and the screen.
	public List<string> Run(string command) {
		string[] w = command.Trim().Split(' ', 2);
		string arg = w.Length > 1 ? w[1] : "";
		List<string> records = new List<string>();
		int frames = 1;
		if (w[0] == "click")
			GUI.click = arg;
		else if (w[0] == "key")
			Input.keyDown = Enum.Parse<KeyCode>(arg);
		else if (w[0] == "touch") {
			float[] n = Array.ConvertAll(arg.Split(' '), s => float.Parse(s, CultureInfo.InvariantCulture));
			Input.touches = new[] { new Touch { position = new Vector2(n[0], n[1]), deltaPosition = new Vector2(n[2], n[3]) } };
		}
		else if (w[0] == "wait")
			frames = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / frameTime) - 1;
		else
			return new List<string> { "unknown command: " + command };
		for (int i = 0; i < frames && !Application.quitRequested; i++)
			Frame(records);
		if (Application.quitRequested) {
			records.Add("quit");
			return records;
		}
		Frame(records);
		records.AddRange(GUI.drawn.ConvertAll(t => t.Replace("\n", " ")));
		if (Application.loadedLevel == 1)
			records.Add("side in view: " + Global.sideCube);
		return records;
	}

	public static void Main() {
		Host host = new Host();
		Console.WriteLine(string.Join("\n", host.Run("wait 0.02")));
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
			Console.WriteLine("> " + line + "\n" + string.Join("\n", host.Run(line)));
	}
}
