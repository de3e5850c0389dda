// A stand-in for the Unity engine: immediate-mode GUI. What each frame draws is kept for the host;
// a button returns true under the mouse click that the host queued for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Font : Object { }

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static Color color;
		public static GUISkin skin;
		static readonly Stack<Rect> groups = new Stack<Rect>();

		static Rect Draw(string call, Rect r, string what)
		{
			foreach (Rect g in groups) { r.x += g.x; r.y += g.y; }
			Engine.drawn.Add(call + " " + r + " " + what);
			return r;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = Draw("Button", position, text != "" ? text : style.normal.background ? style.normal.background.name : style.name);
			if (Engine.click == null || !r.Contains(Engine.click.Value.x, Engine.click.Value.y)) return false;
			Engine.click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, image ? image.name : "none"); }

		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text); }

		/// <summary>
		/// Returns the value unchanged, so the slider cannot be dragged as it can in Unity.
		/// </summary>
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			Draw("VerticalSlider", position, value.ToString());
			return value;
		}

		/// <summary>
		/// Groups only offset the rects inside them; Unity also clips drawing to the group.
		/// </summary>
		public static void BeginGroup(Rect position) { groups.Push(position); }

		public static void EndGroup() { groups.Pop(); }
	}
}
