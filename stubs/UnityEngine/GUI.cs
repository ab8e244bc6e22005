// Stand-in for the Unity engine's immediate-mode GUI. Nothing is rendered: what each OnGUI pass draws
// is kept in Host.drawn, and a click that the host delivers fires the first button under it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle();
	}

	// Something OnGUI drew: a text or a texture, and where on the screen.
	public struct Drawing
	{
		public Rect rect;
		public string text;
		public Texture texture;

		public override string ToString() { return texture != null ? texture.name : text; }
	}

	public static class GUI
	{
		static GUISkin currentSkin = new GUISkin();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		public static Matrix4x4 matrix;

		// Setting none brings back the default skin.
		public static GUISkin skin { get { return currentSkin; } set { currentSkin = value ?? new GUISkin(); } }

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() { offset = groups.Pop(); }

		// True for the first button under the host's click, which is then used up.
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			Rect onScreen = Draw(position, text, null);
			if (Host.click is Vector2 point && onScreen.Contains(point))
			{
				Host.click = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style = null) { Draw(position, text, null); }

		public static void Label(Rect position, Texture image) { Draw(position, null, image); }

		public static void DrawTexture(Rect position, Texture image) { Draw(position, null, image); }

		// Takes the rect through the group offset and the matrix to the screen, and keeps what is drawn.
		static Rect Draw(Rect r, string text, Texture image)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(offset.x + r.x, offset.y + r.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(offset.x + r.x + r.width, offset.y + r.y + r.height, 0));
			Rect onScreen = new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
			if (image != null || !string.IsNullOrWhiteSpace(text))
				Host.drawn.Add(new Drawing { rect = onScreen, text = text, texture = image });
			return onScreen;
		}

		// Each OnGUI call starts with the identity matrix and no group.
		internal static void Begin()
		{
			matrix = Matrix4x4.identity;
			offset = Vector2.zero;
			groups.Clear();
		}
	}
}
