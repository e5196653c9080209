// Stand-in for the game engine (UnityEngine 4.x): immediate-mode GUI. It draws nothing; each call
// is recorded in Engine.drawing so the host can show it. A click (press and release inside the
// same rect, origin top-left) goes to the first control drawn that holds it.
using System.Globalization;

namespace UnityEngine {
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public enum TextAnchor { UpperLeft, UpperCenter }

	public class Texture : Object { }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name = "";
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle(), toggle = new GUIStyle(),
			textField = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color contentColor = Color.white;

		public static void Label (Rect position, string text) { Draw("Label", text, position); }
		public static void Label (Rect position, string text, GUIStyle style) { Draw("Label", text, position, style); }
		public static void Box (Rect position, string text) { Draw("Box", text, position); }

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) {
			Draw("Texture", (object)image == null ? "" : image.name, position);
		}

		public static bool Button (Rect position, string text) { return Button(position, text, null); }

		public static bool Button (Rect position, string text, GUIStyle style) {
			Draw("Button", text, position, style);
			return Clicked(position);
		}

		/// <summary>True while the mouse is held in it, and in the frame it is let go there.</summary>
		public static bool RepeatButton (Rect position, string text) {
			Draw("RepeatButton", text, position);
			return Clicked(position) || (Input.held && Pressed(position) && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static bool Toggle (Rect position, bool value, string text) {
			if (Clicked(position)) value = !value;
			Draw("Toggle", text, position, null, value ? "on" : "off");
			return value;
		}

		/// <summary>The text the host typed, cut to maxLength, else text.</summary>
		public static string TextField (Rect position, string text, int maxLength) {
			if (Engine.typed != null) {
				text = Engine.typed.Length > maxLength ? Engine.typed.Substring(0, maxLength) : Engine.typed;
				Engine.typed = null;
			}
			Draw("TextField", "", position, null, text);
			return text;
		}

		/// <summary>A click inside it sets the value by where it falls.</summary>
		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue) {
			if (Clicked(position))
				value = leftValue + (rightValue - leftValue) * (Input.mousePosition.x - position.x) / position.width;
			Draw("Slider", "", position, null, value.ToString("0.00", CultureInfo.InvariantCulture));
			return value;
		}

		static bool Pressed (Rect r) { return r.Contains(Engine.pressX, Engine.pressY); }

		static bool Clicked (Rect r) {
			if (!Engine.click || !Pressed(r) || !r.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) return false;
			Engine.click = false;
			return true;
		}

		static void Draw (string kind, string text, Rect rect, GUIStyle style = null, string value = null) {
			Engine.drawing.Add(new Control { kind = kind, text = text, rect = rect, style = style?.name, value = value });
		}
	}
}
