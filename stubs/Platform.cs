// Stand-in for the game engine (UnityEngine 4.x): application, screen, time, input, saved
// preferences and this machine's details.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }

		public static void OpenURL (string url) { Console.WriteLine("[OpenURL] " + url); }
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time {
		public static float deltaTime => 0.02f;
		public static float time => Engine.frame * deltaTime;
	}

	/// <summary>The mouse, as the host moves and presses it (pixels, origin bottom-left).</summary>
	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static Vector3 last;
		internal static bool held, up;

		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }

		/// <summary>"Mouse X" and "Mouse Y": the mouse's move since the last frame.</summary>
		public static float GetAxis (string axisName) {
			Vector3 move = (mousePosition - last) * 0.1f;
			return axisName == "Mouse X" ? move.x : axisName == "Mouse Y" ? move.y : 0;
		}
	}

	/// <summary>Key/value pairs, written to the host's file (see Engine.UsePrefs) on each change.</summary>
	public static class PlayerPrefs {
		internal static string path;
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static int GetInt (string key) { return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static float GetFloat (string key) { return values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0; }
		public static void SetInt (string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void Save () {
			if (path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(path, lines);
		}

		static void Set (string key, string value) {
			values[key] = value;
			Save();
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class WWW {
		/// <summary>URL-encodes, spaces as '+'.</summary>
		public static string EscapeURL (string s) { return WebUtility.UrlEncode(s); }
	}

	public static class SystemInfo {
		public static string deviceModel {
			get {
				const string dmi = "/sys/class/dmi/id/product_name";
				return File.Exists(dmi) ? File.ReadAllText(dmi).Trim() : Environment.MachineName;
			}
		}

		public static string operatingSystem => RuntimeInformation.OSDescription;
	}
}
