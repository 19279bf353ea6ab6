// A stand-in for the Unity engine: the immediate-mode GUI. It draws nothing; it notes what each
// frame drew, so that a host can show the screen, and a button takes the frame's press.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin { get; set; }
		public static Color color { get; set; } = new Color(1, 1, 1, 1);

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture", image?.name, position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Engine.Press("image button", image?.name, position);
		}

		public static bool Button(Rect position, string text)
		{
			return Engine.Press("button", text, position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}

		public static void Label(Rect position, string text)
		{
			Engine.Draw("label", text, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}
	}
}
