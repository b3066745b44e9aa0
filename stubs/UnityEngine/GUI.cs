// Stand-in for the Unity engine (not rebuilt): immediate-mode GUI that takes the frame's tap and records what it drew.
namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.drawn.Add("texture " + image + " " + position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			DrawTexture(position, image);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.drawn.Add("label \"" + text + "\" " + position);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		// The first button that holds the frame's tap takes it.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			string button = text != "" ? text : style.name;
			Host.drawn.Add("button " + button + " " + position);
			if (Host.tap == null || !position.Contains(Host.tap.Value))
				return false;
			Host.tap = null;
			Host.Log("tap on button " + button);
			return true;
		}
	}
}
