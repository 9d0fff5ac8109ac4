// Stand-in for the Unity engine: the screen and the immediate-mode GUI, which keeps what a frame drew.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0, 0, 0, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		private readonly int width;
		private readonly Color[] pixels;

		public Texture2D (int width, int height) {
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel (int x, int y, Color color) {
			pixels[y * width + x] = color;
		}
	}

	public enum ScaleMode { StretchToFill }

	public class GUIStyle {
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle ();
	}

	/// <summary>
	/// What one OnGUI call drew: a text or a texture in a rectangle, with the colour then set.
	/// </summary>
	public class Drawing {
		public Rect rect;
		public string text;
		public Texture texture;
		public Color color;
	}

	public static class GUI {
		public static Color color;
		/// <summary>
		/// The stand-in's screen: what this frame's OnGUI calls drew.
		/// </summary>
		public static readonly List<Drawing> drawn = new List<Drawing> ();

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add (new Drawing { rect = position, text = text, color = color });
		}

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add (new Drawing { rect = position, texture = image, color = color });
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) {
			DrawTexture (position, image);
		}
	}
}
