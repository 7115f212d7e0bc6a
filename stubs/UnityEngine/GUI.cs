// Stand-in for the Unity engine: immediate-mode GUI. Draws are recorded for the host to show,
// and the first button that this frame's tap falls inside answers true (GUI y axis points down).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public sealed class GUISkin : Object { }

	public static class GUI
	{
		/// <summary>One draw: what ("texture", "box" or "button"), where, the texture's name, the colour.</summary>
		public struct Draw
		{
			public string kind, texture;
			public Rect rect;
			public Color color;
		}

		internal static readonly List<Draw> draws = new List<Draw>();
		static bool tapUsed;
		public static Color color = Color.white;

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static IReadOnlyList<Draw> Draws { get { return draws; } }

		internal static void BeginFrame() { draws.Clear(); color = Color.white; tapUsed = false; }

		public static void DrawTexture(Rect position, Texture image)
		{
			draws.Add(new Draw { kind = "texture", rect = position, texture = image?.name, color = color });
		}

		public static void Box(Rect position, string text) { draws.Add(new Draw { kind = "box", rect = position, color = color }); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			draws.Add(new Draw { kind = "button", rect = position, color = color });
			if (tapUsed || Input.tap is not Vector2 tap || !position.Contains(new Vector2(tap.x, Screen.height - tap.y))) return false;
			tapUsed = true;
			return true;
		}
	}
}
