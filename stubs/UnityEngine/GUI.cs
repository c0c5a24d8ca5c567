// A plain stand-in for Unity's immediate-mode GUI that shows the screen as text: each call prints
// one line, its kind, its rect in screen pixels after the scale, and its text. Only the members
// that the scene calls. Input for the frame comes from Input.click and Input.inputString.
using System;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public Vector2 contentOffset;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
		public GUIStyle textField = new GUIStyle(), button = new GUIStyle();
	}

	public class GUIUtility
	{
		/// <summary>
		/// This replaces the stored scale and pivot, while Unity multiplies them into the current
		/// GUI.matrix, so repeated calls compound there but not here.
		/// </summary>
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUI.scale = scale;
			GUI.pivot = pivotPoint;
		}
	}

	public class GUI
	{
		public static GUISkin skin;
		internal static Vector2 scale = new Vector2(1, 1), pivot;
		static Rect? focused;

		static Rect OnScreen(Rect r)
		{
			return new Rect(pivot.x + (r.x - pivot.x) * scale.x, pivot.y + (r.y - pivot.y) * scale.y, r.width * scale.x, r.height * scale.y);
		}

		static bool Clicked(Rect position)
		{
			return Input.click.HasValue && OnScreen(position).Contains(Input.click.Value);
		}

		static void Show(string kind, Rect position, string text)
		{
			Rect r = OnScreen(position);
			Console.WriteLine(kind + " " + Math.Round(r.x) + "," + Math.Round(r.y) + "," + Math.Round(r.width) + "," + Math.Round(r.height)
				+ (text == null ? "" : " " + text.Replace("\n", "\\n")));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Show("DrawTexture", position, null);
		}

		/// <summary>
		/// The style is not used here, while Unity lays out and draws the text with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Show("Label", position, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Show("Button", position, text);
			return Clicked(position);
		}

		static string Edit(Rect position, string text)
		{
			if (Clicked(position)) focused = position;
			return focused.Equals(position) ? text + Input.inputString : text;
		}

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			text = Edit(position, text);
			Show("TextField", position, text);
			return text;
		}

		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style)
		{
			password = Edit(position, password);
			if (password.Length > maxLength) password = password.Substring(0, maxLength);
			Show("PasswordField", position, new string(maskChar, password.Length));
			return password;
		}
	}
}
