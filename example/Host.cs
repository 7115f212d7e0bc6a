// The host's part of the engine: it sets up the scenes, runs the frames, takes the player's
// commands and prints what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
	public class Host
	{
		/// <summary>Simulated time run after each command, so that what it started can show.</summary>
		public const float Settle = 1f;
		static Dictionary<FieldInfo, object> firstStatics;
		readonly List<string> heard = new List<string>();

		/// <summary>A fresh launch: the game's static state as at start, the scenes, the main menu.</summary>
		public Host(string prefsFile = null, int width = 1280, int height = 720)
		{
			RestoreStatics();
			Engine.Reset();
			Screen.width = width;
			Screen.height = height;
			if (prefsFile != null) PlayerPrefs.Path = prefsFile;
			UnityEngine.Advertisements.Advertisement.Result = UnityEngine.Advertisements.ShowResult.Finished;
			Scenes.Register();
			SceneManager.LoadScene(0);
			Run(Settle);
		}

		public bool Quit { get { return Engine.QuitRequested; } }

		/// <summary>Every static field of the game as it was at the first launch in this process.</summary>
		static void RestoreStatics()
		{
			var fields = typeof(Inventory).Assembly.GetTypes()
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly);
			if (firstStatics == null) firstStatics = fields.ToDictionary(f => f, f => f.GetValue(null));
			else foreach (var pair in firstStatics) pair.Key.SetValue(null, pair.Value);
		}

		/// <summary>Runs one command and returns what the player sees after it.</summary>
		public string Do(string command)
		{
			string[] words = command.Trim().Split(' ', 2);
			string verb = words[0], arg = words.Length > 1 ? words[1].Trim() : "";
			string problem = null;
			switch (verb)
			{
				case "press":
					GameObject button = int.TryParse(arg, out int n) ? GameObject.Find("ContrlPanel/But" + n) : GameObject.Find(arg);
					if (!Engine.Press(button)) problem = "no button " + arg + " to press";
					break;
				case "tap":
					problem = Tap(arg);
					break;
				case "slot":
					if (!int.TryParse(arg, out int slot) || slot < 1 || slot > 6) { problem = "slot takes 1 to 6"; break; }
					float size = Screen.width / 12f;
					Engine.Tap(new Vector2(Screen.width * (slot + 2) / 12f + size / 2, Screen.height - size / 2));
					break;
				case "wait":
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0) { problem = "wait takes seconds"; break; }
					Run(seconds);
					return Report();
				case "scene":
					if (Engine.SceneIndex(arg) < 0) { problem = "no scene " + arg; break; }
					SceneManager.LoadScene(arg);
					break;
				case "quit":
					Application.Quit();
					return "bye";
				default:
					problem = "commands: press N|NAME, tap NAME, slot N, wait SECONDS, scene NAME, quit";
					break;
			}
			if (problem != null) return problem;
			Run(Settle);
			return Report();
		}

		void Run(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f && !Quit; t += Engine.FrameTime)
			{
				Engine.Step();
				Listen();
			}
			Listen();
		}

		void Listen()
		{
			heard.AddRange(Engine.Log);
			Engine.Log.Clear();
		}

		/// <summary>What the tap: line lists: an active object with an enabled collider.</summary>
		static bool Tappable(GameObject g) { return g.activeInHierarchy && g.GetComponent<Collider>() is Collider c && c.enabled; }

		/// <summary>A tap on the centre of the named object's collider, through the main camera: the tappable one of that name, else the one found by name or path.</summary>
		static string Tap(string name)
		{
			GameObject go = Engine.Live().FirstOrDefault(g => g.name == name && Tappable(g)) ?? GameObject.Find(name);
			Collider collider = go?.GetComponent<Collider>();
			Camera cam = Camera.main;
			if (collider == null) return "nothing called " + name + " to tap";
			if (cam == null) return "no camera";
			Vector3 centre = go.transform.position + Vector3.Scale(collider is BoxCollider box ? box.center : ((SphereCollider)collider).center, go.transform.lossyScale);
			float halfHeight = cam.orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 c = cam.transform.position;
			Engine.Tap(new Vector2(((centre.x - c.x) / halfWidth + 1) / 2 * Screen.width, ((centre.y - c.y) / halfHeight + 1) / 2 * Screen.height));
			return null;
		}

		/// <summary>What the player sees now, and hears since the last report.</summary>
		public string Report()
		{
			var sb = new StringBuilder();
			sb.AppendLine("== " + Engine.ActiveSceneName + " (" + Engine.ActiveScene + ")");
			var panelText = GameObject.Find("ContrlPanel/PanelText")?.GetComponent<Text>();
			if (panelText != null && panelText.enabled && panelText.text != "") sb.AppendLine(panelText.text);
			var panel = Enumerable.Range(1, 9).Select(i => (i, go: GameObject.Find("ContrlPanel/But" + i))).Where(b => b.go != null)
				.Select(b => "[" + b.i + "] " + b.go.transform.GetChild(0).GetComponent<Text>().text).ToList();
			if (panel.Count > 0) sb.AppendLine("buttons: " + string.Join("  ", panel));
			string[] shownElsewhere = { "PanelText", "NewGameText", "ContinText", "SettingsText", "ExitText" };
			var texts = Engine.Live().Where(g => g.activeInHierarchy && !shownElsewhere.Contains(g.name) && g.transform.parent?.parent?.name != "ContrlPanel")
				.Select(g => g.GetComponent<Text>()).Where(t => t != null && t.enabled && t.text != "" && t.color.a > 0).Select(t => t.text).ToList();
			foreach (string t in texts) sb.AppendLine("text: " + t);
			if (Engine.ActiveScene == 0)
				sb.AppendLine("menu: " + string.Join(" | ", new[] { "NewGameText", "ContinText", "SettingsText", "ExitText" }
					.Select(n => GameObject.Find(n)?.GetComponent<Text>()).Where(t => t != null)
					.Select(t => t.text + (t.color.r < 1 ? " (grey)" : ""))));
			var ui = Engine.Live().Where(g => g.activeInHierarchy && !g.name.StartsWith("But") && g.GetComponent<Button>() is Button b && b.enabled)
				.Select(g => g.name).ToList();
			if (ui.Count > 0) sb.AppendLine("press: " + string.Join(", ", ui));
			var bag = GUI.Draws.Where(d => d.kind == "texture" && d.texture != "slot").OrderBy(d => d.rect.x)
				.Select(d => "[" + Math.Round(d.rect.x / (Screen.width / 12f) - 2) + "] " + d.texture + (d.color == Color.gray ? "*" : "")).ToList();
			if (GUI.Draws.Count > 0) sb.AppendLine("bag: " + (bag.Count > 0 ? string.Join("  ", bag) : "empty"));
			var tappable = Engine.Live().Where(Tappable).Select(g => g.name).ToList();
			if (tappable.Count > 0) sb.AppendLine("tap: " + string.Join(", ", tappable));
			foreach (string line in heard) sb.AppendLine(line);
			heard.Clear();
			return sb.ToString().TrimEnd();
		}
	}
}
