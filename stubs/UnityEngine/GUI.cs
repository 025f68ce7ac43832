// Stand-in for the Unity engine, not the engine itself: the immediate-mode GUI. Nothing is drawn;
// each frame's controls are recorded (kind, text or texture, place on the screen), and a tap or a
// click that the host hands in is taken by the first button or toggle that it hits.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextAnchor {
		UpperLeft,
		MiddleCenter
	}

	public class RectOffset {
		public int left, right, top;
	}

	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState();
		public GUIStyleState onActive = new GUIStyleState();
		public RectOffset border = new RectOffset();
		public RectOffset padding = new RectOffset();
		public RectOffset overflow = new RectOffset();
		public Font font;
		public int fontSize;
		public bool wordWrap;
		public TextAnchor alignment;
		public bool richText;
	}

	/// <summary>One control of a frame: its kind, text, texture, style background and screen rect.</summary>
	public class DrawnControl {
		public string kind, text, texture, background;
		public Rect rect;
		public bool on;
	}

	public static class GUI {
		public delegate void WindowFunction(int id);

		public static Matrix4x4 matrix = Matrix4x4.identity;

		static List<DrawnControl> drawing = new List<DrawnControl>();
		static string pendingClick;
		static Vector3? pendingTap;
		static bool modalDrawn, insideWindow;
		static Vector2 windowOffset;

		/// <summary>The controls of the last whole frame.</summary>
		public static List<DrawnControl> lastFrame { get; private set; }
		/// <summary>Whether a control took the tap or click of the last frame.</summary>
		public static bool inputTaken { get; private set; }

		internal static void Reset() {
			lastFrame = new List<DrawnControl>();
			pendingClick = null;
			pendingTap = null;
		}

		/// <summary>A tap at a point of the screen, for the next frame.</summary>
		public static void Tap(float x, float y) {
			pendingTap = new Vector3(x, y, 0f);
		}

		/// <summary>A click on the button or toggle showing this text or texture name, for the next frame.</summary>
		public static void Click(string textOrTexture) {
			pendingClick = textOrTexture;
		}

		internal static void BeginFrame() {
			drawing = new List<DrawnControl>();
			matrix = Matrix4x4.identity;
			modalDrawn = false;
			inputTaken = false;
		}

		internal static void EndFrame() {
			lastFrame = drawing;
			pendingClick = null;
			pendingTap = null;
		}

		static DrawnControl Record(string kind, Rect r, string text, Texture image, GUIStyle style) {
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x + windowOffset.x, r.y + windowOffset.y, 0f));
			Vector3 b = matrix.MultiplyPoint(new Vector3(r.x + windowOffset.x + r.width, r.y + windowOffset.y + r.height, 0f));
			DrawnControl d = new DrawnControl();
			d.kind = kind;
			d.text = text;
			d.texture = image != null ? image.name : null;
			d.background = style != null && style.normal.background != null ? style.normal.background.name : null;
			d.rect = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			drawing.Add(d);
			return d;
		}

		/// <summary>While a modal window is drawn only the controls inside it take input.</summary>
		static bool Takes(DrawnControl d) {
			if (modalDrawn && !insideWindow) {
				return false;
			}
			Vector3 p = pendingTap.GetValueOrDefault();
			bool hit = pendingTap.HasValue
				? p.x >= d.rect.x && p.y >= d.rect.y && p.x <= d.rect.x + d.rect.width && p.y <= d.rect.y + d.rect.height
				: pendingClick != null && (pendingClick == d.text || pendingClick == d.texture);
			if (hit) {
				pendingClick = null;
				pendingTap = null;
				inputTaken = true;
			}
			return hit;
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Takes(Record("button", position, text, null, style));
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			return Takes(Record("button", position, null, image, style));
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) {
			DrawnControl d = Record("toggle", position, text, null, style);
			d.on = value;
			return Takes(d) ? !value : value;
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Record("label", position, text, null, style);
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Record("box", position, text, null, style);
		}

		public static void Box(Rect position, Texture image, GUIStyle style) {
			Record("box", position, null, image, style);
		}

		public static void DrawTexture(Rect position, Texture image) {
			Record("texture", position, null, image, null);
		}

		/// <summary>Draws the window and its controls, placed inside it, at once.</summary>
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
			Record("window", clientRect, text, null, style);
			modalDrawn = true;
			insideWindow = true;
			windowOffset = new Vector2(clientRect.x, clientRect.y);
			func(id);
			windowOffset = Vector2.zero;
			insideWindow = false;
			return clientRect;
		}
	}
}
