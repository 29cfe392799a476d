// Stand-in for Unity's engine: immediate GUI. Nothing is drawn: the texts are recorded for the frame,
// a button is pressed when the host clicks its text, a slider takes the value the host set.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = new Color (1, 1, 1, 1);

		public static void BeginGroup (Rect position)
		{
		}

		public static void EndGroup ()
		{
		}

		public static bool Button (Rect position, string text)
		{
			Engine.Drawn.Add (text);
			return Engine.Click == text;
		}

		public static void Box (Rect position, string text)
		{
			Engine.Drawn.Add (text);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.Drawn.Add (image.name);
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture (position, image);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea (Rect screenRect)
		{
		}

		public static void EndArea ()
		{
		}

		public static string TextArea (string text, int maxLength)
		{
			Engine.Drawn.Add (text);
			return text;
		}

		public static void Box (string text)
		{
			Engine.Drawn.Add (text);
		}

		public static float HorizontalSlider (float value, float leftValue, float rightValue)
		{
			return Engine.Slider.HasValue ? Math.Clamp (Engine.Slider.Value, leftValue, rightValue) : value;
		}
	}

	public class GUISkin : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public enum ScaleMode
	{
		StretchToFill
	}
}
