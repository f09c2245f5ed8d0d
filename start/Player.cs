// The player's commands: each sets the input of the frames it runs, and
// `screen` and `show` report what the game shows.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Parses with the invariant culture, so "0.5" reads the same on any locale; a missing or
	/// malformed argument throws, and Program's loop prints that as an error line.
	/// </summary>
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command line; returns what it asks to print.</summary>
	public static string Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word starts with # are comments and print nothing.
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		switch (w[0])
		{
			case "click":
			case "rclick":
				// Commands use a top-left origin and Input takes Unity's bottom-left one, so y is
				// flipped: on a screen 768 high, "click 100 700" presses at y 68. Button 0 is
				// click, 1 is rclick.
				Input.PressButton(w[0] == "click" ? 0 : 1, Num(w[1]), UnityEngine.Screen.height - Num(w[2]));
				Engine.Frame();
				return "";
			case "key":
				Input.PressKey(Input.KeyFromName(w[1]));
				Engine.Frame();
				return "";
			case "hold":
				KeyCode held = Input.KeyFromName(w[1]);
				// Unlike key, which runs one frame after the press, the key stays held through the
				// whole wait and is released after it.
				Input.PressKey(held);
				Input.SetHeld(held, true);
				Engine.Wait(Num(w[2]));
				Input.SetHeld(held, false);
				return "";
			case "type":
				// Substring(5) drops "type " from the trimmed line. Each remaining character is
				// its own key press followed by one frame.
				foreach (char c in line.Trim().Substring(5))
				{
					Input.PressKey(Input.KeyFromName(c.ToString()));
					Engine.Frame();
				}
				return "";
			case "look":
				Input.MoveMouse(Num(w[1]), Num(w[2]));
				Engine.Frame();
				return "";
			case "wait":
				Engine.Wait(Num(w[1]));
				return "";
			case "screen":
				return ScreenReport();
			case "show":
				return Show(line.Trim().Substring(5));
		}
		throw new ArgumentException("unknown command " + w[0]);
	}

	static string ScreenReport()
	{
		var sb = new StringBuilder();
		foreach (GUIRecord r in GUI.Drawn) sb.AppendLine(r.ToString());
		// Only enabled colliders whose center is visible and reachable are listed. Their points
		// use the same top-left coordinates that click takes.
		foreach (Collider c in UnityEngine.Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled))
		{
			Vector2? p = ClickPoint(c);
			if (p == null) continue;
			Renderer look = c.renderer;
			string shows = look != null && look.material.mainTexture != null ? " " + look.material.mainTexture.name : "";
			sb.AppendLine("Object " + c.gameObject.name + " " + p.Value.x + " " + p.Value.y + shows);
		}
		return sb.ToString();
	}

	/// <summary>Where a click (origin top left) reaches the collider, if the enabled camera shows
	/// its center and nothing nearer covers it.</summary>
	public static Vector2? ClickPoint(Collider c)
	{
		Camera cam = Camera.main ?? Camera.allCameras.FirstOrDefault();
		if (cam == null) return null;
		Vector3 p = cam.WorldToScreenPoint(c.bounds.center);
		// The point is rounded before the ray is cast, so the check tests exactly the pixel a
		// click on the reported integers would press.
		p = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), 0);
		RaycastHit hit;
		if (p.x < 0 || p.y < 0 || p.x >= UnityEngine.Screen.width || p.y >= UnityEngine.Screen.height) return null;
		// The first thing the ray hits must be this collider. A nearer collider in front of it
		// hides it from the report.
		if (!Physics.Raycast(cam.ScreenPointToRay(p), out hit) || hit.collider != c) return null;
		return new Vector2(p.x, UnityEngine.Screen.height - p.y);
	}

	static string Show(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) return "no object " + name + "\n";
		var sb = new StringBuilder();
		foreach (Component c in go.GetComponents(typeof(Component)))
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				sb.AppendLine(c.GetType().Name + "." + f.Name + " = " + Format(f.GetValue(c)));
		return sb.ToString();
	}

	static string Format(object v)
	{
		// A destroyed Unity object tests false, so it prints as null like a real null.
		if (v == null || (v is UnityEngine.Object && !(UnityEngine.Object)v)) return "null";
		// Strings are handled before IEnumerable, or they would print as a list of characters.
		if (v is string) return "\"" + v + "\"";
		if (v is UnityEngine.Object) return ((UnityEngine.Object)v).name;
		if (v is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Format)) + "]";
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
