// Stand-in for the Unity engine: input (a tap the host injects), screen size, the application
// (links recorded, quit, system language from LANG), PlayerPrefs kept in a file, and Resources
// loaded from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		internal static Vector2? tap;
		static Vector3 last;

		public static Vector3 mousePosition { get { if (tap is not null) last = tap.Value; return last; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && tap is not null; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class Application
	{
		/// <summary>The addresses OpenURL was asked to open, oldest first.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();

		public static void OpenURL(string url) { OpenedUrls.Add(url); Engine.Log.Add("url: " + url); }

		public static void Quit() { Engine.QuitRequested = true; }

		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = (Environment.GetEnvironmentVariable("LANG") ?? "").ToLowerInvariant();
				if (lang.StartsWith("ru")) return SystemLanguage.Russian;
				if (lang.StartsWith("uk")) return SystemLanguage.Ukrainian;
				if (lang.StartsWith("be")) return SystemLanguage.Belarusian;
				if (lang.StartsWith("fr")) return SystemLanguage.French;
				if (lang.StartsWith("de")) return SystemLanguage.German;
				return SystemLanguage.English;
			}
		}
	}

	/// <summary>
	/// Preferences in a text file, one "key=value" a line. The file is PlayerPrefs.Path, taken
	/// from the UNITY_PLAYERPREFS environment variable unless the host sets it.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt";

		public static string Path { get { return path; } set { path = value; } }

		static Dictionary<string, string> Read()
		{
			if (!File.Exists(path)) return new Dictionary<string, string>();
			return File.ReadAllLines(path).Where(l => l.Contains('='))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
		}

		static void Write(string key, string value)
		{
			var all = Read();
			all[key] = value;
			File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
		}

		public static string GetString(string key) { return Read().TryGetValue(key, out var v) ? v : ""; }
		public static void SetString(string key, string value) { Write(key, value); }
		public static int GetInt(string key) { return Read().TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : 0; }
		public static void SetInt(string key, int value) { Write(key, value.ToString()); }
	}

	public static class Resources
	{
		/// <summary>Loads Resources/NAME.png from beside the program; null when there is none.</summary>
		public static T Load<T>(string name) where T : Object, new()
		{
			string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", name + ".png");
			return File.Exists(file) ? new T { name = name } : null;
		}
	}
}
