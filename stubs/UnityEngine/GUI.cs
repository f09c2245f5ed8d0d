// Stand-in for the game engine's immediate-mode GUI: nothing is drawn; each element is recorded
// with its screen rect and its text or texture name, and a button answers the left click that
// went down inside it in this frame. Headless.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	[System.Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
	}

	[System.Serializable]
	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; normal = new GUIStyleState { background = other.normal.background }; }
	}

	/// <summary>One element the last frame drew.</summary>
	public struct GUIRecord
	{
		public string kind, content;
		public Rect rect;
		public float alpha;
		public override string ToString() { return kind + " " + rect + " " + content + (alpha < 1 ? " alpha " + alpha.ToString("0.00") : ""); }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		static readonly Stack<KeyValuePair<Rect, Vector2>> scrolls = new Stack<KeyValuePair<Rect, Vector2>>();
		static bool clickUsed;
		static List<GUIRecord> drawing = new List<GUIRecord>();
		/// <summary>What the last complete frame drew.</summary>
		public static List<GUIRecord> Drawn = new List<GUIRecord>();

		internal static void Reset() { drawing.Clear(); Drawn = new List<GUIRecord>(); BeginBehaviour(); }
		internal static void BeginFrame() { drawing = new List<GUIRecord>(); clickUsed = false; }
		internal static void BeginBehaviour() { matrix = Matrix4x4.identity; color = Color.white; scrolls.Clear(); }
		internal static void EndFrame() { Drawn = drawing; }

		static Rect ToScreen(Rect r)
		{
			foreach (var s in scrolls) { r.x += s.Key.x - s.Value.x; r.y += s.Key.y - s.Value.y; }
			return ByMatrix(r);
		}
		static Rect ByMatrix(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.xMax, r.yMax, 0));
			return new Rect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Abs(b.x - a.x), Mathf.Abs(b.y - a.y));
		}

		static Rect Record(string kind, Rect r, string content)
		{
			Rect screen = ToScreen(r);
			drawing.Add(new GUIRecord { kind = kind, rect = screen, content = content, alpha = color.a });
			return screen;
		}
		static string Name(GUIContent c, GUIStyle style)
		{
			if (c != null && c.image != null) return c.image.name;
			if (c != null && !string.IsNullOrEmpty(c.text)) return "\"" + c.text + "\"";
			return style == null ? "" : style.name;
		}

		static bool Clicked(Rect screen)
		{
			if (!Input.GetMouseButtonDown(0) || clickUsed) return false;
			Vector2 p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			foreach (var s in scrolls)
			{
				if (!ByMatrix(s.Key).Contains(p)) return false;
			}
			return clickUsed = screen.Contains(p);
		}

		public static void Label(Rect r, string text, GUIStyle style) { Label(r, new GUIContent(text), style); }
		public static void Label(Rect r, Texture image) { Label(r, new GUIContent(image), null); }
		public static void Label(Rect r, GUIContent content, GUIStyle style) { Record("Label", r, Name(content, style)); }

		/// <summary>
		/// Gives true on the frame the left button goes down inside the rect, and only the first
		/// such button in a frame takes the click. Unity's GUI.Button answers when the button is
		/// released.
		/// </summary>
		public static bool Button(Rect r, GUIContent content, GUIStyle style) { return Clicked(Record("Button", r, Name(content, style))); }

		public static void DrawTexture(Rect r, Texture image) { DrawTexture(r, image, ScaleMode.StretchToFill, true, 0); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { DrawTexture(r, image, mode, true, 0); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect)
		{
			Record("Texture", r, image == null ? "" : image.name);
		}

		/// <summary>
		/// Hands the text back unchanged, so nothing is typed here; Unity's TextArea returns the
		/// edited text.
		/// </summary>
		public static string TextArea(Rect r, string text, GUIStyle style) { Record("TextArea", r, "\"" + text + "\""); return text; }

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			// Content is drawn at position + its rect - viewRect's origin - scrollPosition.
			scrolls.Push(new KeyValuePair<Rect, Vector2>(position, scrollPosition + new Vector2(viewRect.x, viewRect.y)));
			// The scroll position never moves by mouse or wheel here, unlike Unity; only the
			// caller changes it.
			return scrollPosition;
		}
		public static void EndScrollView() { if (scrolls.Count > 0) scrolls.Pop(); }
	}
}

namespace UnityEngine
{
	public class GUISkin : Object { }
}
