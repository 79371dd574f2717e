// Stand-in for the Unity engine's immediate-mode GUI (not the engine itself): nothing is rendered;
// each frame records what is drawn in Engine.drawn, and a click at Engine.click goes to the first
// button, toggle or scrollbar drawn under it.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public RectOffset overflow = new RectOffset();
	}

	public class GUISkin : Object
	{
		public GUIStyle horizontalScrollbarThumb = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalScrollbar = new GUIStyle();
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin fallback = new GUISkin();

		/// <summary>Null means the default skin.</summary>
		public static GUISkin skin { get { return current ?? fallback; } set { current = value; } }

		static bool Take(Rect position)
		{
			if (Engine.click == null || !position.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}

		static void Draw(string what, Rect position) { Engine.drawn.Add(what + " at " + position); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			bool clicked = Take(position);
			Draw("button \"" + text + "\"", position);
			return clicked;
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			if (Take(position)) value = !value;
			Draw("toggle " + value, position);
			return value;
		}

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			var at = Engine.click;
			if (Take(position)) value = leftValue + (at.Value.x - position.x) / position.width * (rightValue - leftValue);
			Draw("scrollbar " + value, position);
			return value;
		}

		public static void DrawTexture(Rect position, Texture image) { Draw("texture " + image.name, position); }
	}
}
