// The host: loads a scene of the game on the engine stand-in, then turns each typed line into
// frames and input. Pixels are counted from the top-left corner, as `screen` shows the controls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host {
	static readonly HashSet<GameObject> potted = new HashSet<GameObject>();

	public static void Main (string[] args) {
		if (args.Length > 1) {
			string[] size = args[1].Split('x');
			UnityEngine.Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), true);
		}
		Start(args.Length > 0 ? args[0] : "menuPrincipal", "playerprefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Command(line));
	}

	/// <summary>Starts the scene and runs its first frame, keeping PlayerPrefs in that file (in
	/// memory when null).</summary>
	public static void Start (string scene, string prefs) {
		Engine.builder = scenes.construire;
		Engine.UsePrefs(prefs);
		Engine.Load(scene);
		Engine.Frame();
	}

	/// <summary>Runs one command (at least one frame) and returns what it prints.</summary>
	public static string Command (string line) {
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		string rest = line.Trim().Substring(w[0].Length).Trim();
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		switch (w[0]) {
		case "screen":
			Engine.Frame();
			return Screen();
		case "click":
			if (n.Length == 2 && !float.IsNaN(n[0] + n[1])) return Click(n[0], n[1]);
			Control c = Find(rest);
			return c == null ? Missing(rest) : Click(c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2);
		case "hold":
			Control h = w.Length > 2 ? Find(string.Join(" ", w.Skip(1).SkipLast(1))) : null;
			if (h == null || float.IsNaN(n[^1])) return Missing(rest);
			Move(h.rect.x + h.rect.width / 2, h.rect.y + h.rect.height / 2);
			Engine.Press();
			Engine.Run(n[^1]);
			Engine.Release();
			Engine.Frame();
			return "";
		case "type":
			Engine.Type(rest);
			Engine.Frame();
			return "";
		case "drag":
			if (n.Length != 4 || n.Any(float.IsNaN)) return Missing(rest);
			Drag(n[0], n[1], n[2], n[3]);
			return "";
		case "wait":
			Engine.Run(n.Length == 1 && !float.IsNaN(n[0]) ? n[0] : 0);
			return "";
		case "pot":
		case "out":
		case "hit":
			return Touch(w);
		default:
			Engine.Frame();
			return "unknown command: " + w[0] + "\n";
		}
	}

	static Control Find (string text) {
		string[] kinds = { "Button", "RepeatButton", "Toggle" };
		return Engine.drawn.FirstOrDefault(c => kinds.Contains(c.kind) && c.text.Trim() == text);
	}

	static string Missing (string what) {
		Engine.Frame();
		return "not on screen or not understood: " + what + "\n";
	}

	static void Move (float x, float y) { Engine.MoveMouse(x, UnityEngine.Screen.height - y); }

	static string Click (float x, float y) {
		Move(x, y);
		Engine.Press();
		Engine.Release();
		Engine.Frame();
		return "";
	}

	/// <summary>Presses on the object under the mouse (OnMouseDown), moves over ten frames, lets go
	/// (OnMouseUp).</summary>
	static void Drag (float x1, float y1, float x2, float y2) {
		Move(x1, y1);
		GameObject picked = Pick();
		Engine.Press();
		picked?.SendMessage("OnMouseDown");
		Engine.Frame();
		for (int i = 1; i <= 10; i++) {
			Move(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
			Engine.Frame();
		}
		Engine.Release();
		picked?.SendMessage("OnMouseUp");
		Engine.Frame();
	}

	/// <summary>The nearest object whose sphere collider the mouse ray meets.</summary>
	static GameObject Pick () {
		Camera cam = Camera.main;
		if (cam == null) return null;
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		GameObject best = null;
		float nearest = float.MaxValue;
		foreach (GameObject go in Engine.objects) {
			SphereCollider s = go.GetComponent<SphereCollider>();
			if (s == null) continue;
			float along = Vector3.Dot(go.transform.position - ray.origin, ray.direction);
			if (along > 0 && along < nearest && Vector3.Distance(ray.GetPoint(along), go.transform.position) <= s.radius) {
				nearest = along;
				best = go;
			}
		}
		return best;
	}

	/// <summary>pot TAG: the ball enters a pocket; out TAG: it falls off the table; hit TAG TAG:
	/// two balls knock together.</summary>
	static string Touch (string[] w) {
		GameObject a = w.Length > 1 ? Ball(w[1], null) : null;
		GameObject b = w[0] == "pot" ? GameObject.FindGameObjectWithTag("trou")
			: w[0] == "out" ? Engine.objects.FirstOrDefault(g => g.GetComponent<terrain>() != null)
			: w.Length > 2 ? Ball(w[2], a) : null;
		if (a == null || b == null) return Missing(string.Join(" ", w));
		if (w[0] == "hit") {
			a.SendMessage("OnCollisionEnter", new Collision { transform = b.transform });
			b.SendMessage("OnCollisionEnter", new Collision { transform = a.transform });
		} else {
			potted.Add(a);
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
		}
		Engine.Frame();
		return "";
	}

	static GameObject Ball (string tag, GameObject other) {
		return GameObject.FindGameObjectsWithTag(tag).FirstOrDefault(g => g != other && !potted.Contains(g));
	}

	static string Screen () {
		StringBuilder s = new StringBuilder();
		s.AppendLine($"scene {Application.loadedLevelName}, {Time.time:0.00} s, screen {UnityEngine.Screen.width} x {UnityEngine.Screen.height}");
		foreach (Control c in Engine.drawn) {
			s.Append($"  {c.kind} \"{c.text.Replace("\n", "\\n")}\"");
			if (!string.IsNullOrEmpty(c.style)) s.Append($" style {c.style}");
			if (c.value != null) s.Append($" value \"{c.value}\"");
			s.AppendLine($" at ({c.rect.x:0}, {c.rect.y:0}) size {c.rect.width:0} x {c.rect.height:0}");
		}
		Camera cam = Camera.main;
		foreach (GameObject go in Engine.objects) {
			s.Append($"  object {go.name} [{go.tag}] at {go.transform.position}");
			if (go.camera != null) {
				Rect r = go.camera.rect;
				s.Append(go.camera.enabled ? " camera on" : " camera off").Append($" viewport ({r.x:0.000}, {r.y:0.000}, {r.width:0.000}, {r.height:0.000})");
			}
			if (go.renderer != null) s.Append(" materials").Append(string.Concat(go.renderer.materials.Select(m => $" ({m.color.r * 255:0}, {m.color.g * 255:0}, {m.color.b * 255:0})")));
			if (go.rigidbody != null) s.Append($" velocity {go.rigidbody.velocity}");
			if (go.GetComponent<SphereCollider>() != null && cam != null) {
				Vector3 p = cam.WorldToScreenPoint(go.transform.position);
				if (p.z > 0) s.Append($" seen at pixel ({p.x:0}, {UnityEngine.Screen.height - p.y:0})");
			}
			if (go.audio != null && go.audio.isPlaying) s.Append($" sound playing, volume {go.audio.volume:0.00}");
			s.AppendLine();
		}
		return s.ToString();
	}
}
