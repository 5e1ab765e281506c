// Stand-in for the Unity engine: its GUI, levels, saved settings, leaderboard service, input, time and screen.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	// Records the text of each control drawn in a frame, buttons in brackets. The Rects are scene values, so a click goes by text.
	public static class GUI {
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static List<string> drawn = new List<string>();
		public static string click;

		public static void Label(Rect position, string text) {
			drawn.Add(text);
		}

		public static bool Button(Rect position, string text) {
			drawn.Add("[" + text + "]");
			if (text != click)
				return false;
			click = null;
			return true;
		}
	}

	// The level asked for is loaded by the host after the frame. No browser here: the address opened is recorded.
	public static class Application {
		public static int loadedLevel;
		public static int requestedLevel = -1;
		public static string openedURL;
		public static bool quitRequested;

		public static void LoadLevel(int index) {
			requestedLevel = index;
		}

		public static void OpenURL(string url) {
			openedURL = url;
		}

		public static void Quit() {
			quitRequested = true;
		}
	}

	// Kept as key=value lines in a plain text file in the working folder, so they survive a restart.
	public static class PlayerPrefs {
		private const string path = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values {
			get {
				if (values == null)
					values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return values;
			}
		}

		public static string GetString(string key, string defaultValue) {
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) {
			string v;
			return Values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}

		public static void SetString(string key, string value) {
			Values[key] = value;
			File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void DeleteAll() {
			values = new Dictionary<string, string>();
			File.Delete(path);
		}
	}

	// Stands in for the leaderboard service: records that its board was asked for.
	public static class Social {
		public static bool leaderboardShown;

		public static void ShowLeaderboardUI() {
			leaderboardShown = true;
		}
	}

	public enum KeyCode { None, A, D, S, W }

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	// The host sets the key pressed and the touches of each frame.
	public static class Input {
		public static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];

		public static bool GetKeyDown(KeyCode key) {
			return key == keyDown;
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public static class Time {
		public static float deltaTime;	// set by the host: the fixed step in FixedUpdate, the frame's time in Update
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 600;
	}
}
