// Stand-in for the game engine's Time, Input, Screen, Application and Debug: virtual time and
// the input that the start sets for the current frame. Headless.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		const double frameSeconds = 1.0 / 60;
		static double now;
		/// <summary>The fixed step's time while FixedUpdate runs; negative otherwise.</summary>
		internal static double fixedStepTime = -1;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)(fixedStepTime >= 0 ? fixedStepTime : now); } }
		/// <summary>
		/// Every frame is exactly 1/60 s times timeScale, and FixedUpdate sees this same value,
		/// where Unity gives fixedDeltaTime.
		/// </summary>
		public static float deltaTime { get { return (float)(frameSeconds * timeScale); } }
		internal static void Advance() { now += frameSeconds * timeScale; }
		internal static void Reset() { now = 0; timeScale = 1; fixedStepTime = -1; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
		static readonly bool[] buttonDown = new bool[3], buttonHeld = new bool[3];
		/// <summary>Screen pixels, origin bottom left.</summary>
		public static Vector3 mousePosition;
		static float axisX, axisY;

		/// <summary>The start's side: what the player does in the coming frame.</summary>
		public static void PressKey(KeyCode k) { down.Add(k); held.Add(k); }
		public static void PressButton(int b, float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			buttonDown[b] = buttonHeld[b] = true;
		}
		public static void MoveMouse(float dx, float dy) { axisX = dx; axisY = dy; }
		internal static void EndFrame()
		{
			down.Clear();
			// A mouse press lasts one frame here, since the held state clears with the down state;
			// SetHeld exists for keys only.
			for (int i = 0; i < 3; i++) buttonDown[i] = buttonHeld[i] = false;
			held.Clear(); held.UnionWith(heldOn);
			axisX = axisY = 0;
		}
		static readonly HashSet<KeyCode> heldOn = new HashSet<KeyCode>();
		/// <summary>Keeps a key down across frames until released.</summary>
		public static void SetHeld(KeyCode k, bool on) { if (on) { heldOn.Add(k); held.Add(k); } else { heldOn.Remove(k); held.Remove(k); } }
		internal static void Clear()
		{
			down.Clear(); held.Clear(); heldOn.Clear();
			for (int i = 0; i < 3; i++) buttonDown[i] = buttonHeld[i] = false;
			axisX = axisY = 0; mousePosition = Vector3.zero;
		}

		public static KeyCode KeyFromName(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "space": case " ": return KeyCode.Space;
				case "escape": case "esc": return KeyCode.Escape;
				case "return": case "enter": return KeyCode.Return;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
			}
			if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
		}

		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
		public static bool anyKeyDown { get { return down.Count > 0 || buttonDown[0] || buttonDown[1] || buttonDown[2]; } }
		public static bool GetMouseButtonDown(int b) { return buttonDown[b]; }
		public static bool GetMouseButton(int b) { return buttonHeld[b]; }
		public static bool GetButtonDown(string name) { return name == "Fire1" && buttonDown[0]; }
		/// <summary>
		/// Only the two mouse axes answer; any other axis, such as Unity's default Horizontal,
		/// reads 0.
		/// </summary>
		public static float GetAxis(string name)
		{
			return name == "Mouse X" ? axisX : name == "Mouse Y" ? axisY : 0;
		}
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		LeftShift = 304, LeftControl = 306, Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Screen
	{
		/// <summary>
		/// Always 1280 by 720, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool lockCursor;
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string dataPath = ".";
		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Write("Error: " + message); }
	}
}
