// The host's part of the engine: it builds each scene's objects in code, in build order, as an
// editor's scene files would hold them. No art: sprites are blank, colliders have plain sizes.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		public static readonly string[] Names = BuildOrder();

		static string[] BuildOrder()
		{
			var names = new string[25];
			names[0] = "Menu";
			for (int i = 1; i <= 21; i++) names[i] = "Scane" + i;
			names[22] = "ScaneTrue";
			names[23] = "TheEnd";
			names[24] = "Diary";
			return names;
		}

		public static void Register()
		{
			foreach (string name in Names)
			{
				var build = typeof(Scenes).GetMethod(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
				Engine.AddScene(name, build == null ? () => Common(null) : () => build.Invoke(null, null));
			}
		}

		// Building blocks.

		static GameObject Obj(string name, Transform parent = null, string tag = null)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			if (tag != null) go.tag = tag;
			return go;
		}

		static T Add<T>(this GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

		static GameObject At(this GameObject go, float x, float y, float z = 0)
		{
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		/// <summary>A sprite with a box collider of that size, to be tapped.</summary>
		static GameObject Sprite(string name, float x, float y, float w = 1, float h = 1, string tag = null, Transform parent = null)
		{
			var go = Obj(name, parent, tag).At(x, y);
			go.Add<SpriteRenderer>();
			go.Add<BoxCollider>().size = new Vector3(w, h, 1);
			return go;
		}

		static GameObject Sound(string name, Transform parent = null)
		{
			var go = Obj(name, parent);
			go.Add<AudioSource>();
			return go;
		}

		static Text Label(string name, Transform parent, string text = "")
		{
			var go = Obj(name, parent);
			go.Add<RectTransform>();
			var t = go.Add<Text>();
			t.text = text;
			return t;
		}

		/// <summary>A UI button with an image, pressed by the host, wired as the editor would wire it.</summary>
		static GameObject UiButton(string name, Transform parent, UnityAction onClick, string labelName = null)
		{
			var go = Obj(name, parent);
			go.Add<RectTransform>();
			go.Add<Image>();
			var b = go.Add<Button>();
			if (onClick != null) b.onClick.AddListener(onClick);
			if (labelName != null) Label(labelName, go.transform);
			return go;
		}

		/// <summary>A sprite with no collider.</summary>
		static GameObject Pic(string name, float x, float y, bool shown = true, string tag = null, Transform parent = null)
		{
			var go = Obj(name, parent, tag).At(x, y);
			go.Add<SpriteRenderer>().enabled = shown;
			return go;
		}

		static GameObject Off(this GameObject go)
		{
			go.GetComponent<Collider>().enabled = false;
			return go;
		}

		static GameObject With<T>(this GameObject go) where T : Component, new()
		{
			go.Add<T>();
			return go;
		}

		/// <summary>What every scene holds: the camera with its script, the panel, the fade, the canvas and, in game scenes, the menu, bag and hint buttons.</summary>
		static GameObject Common(Type cameraScript)
		{
			var cam = Obj("Main Camera", null, "MainCamera").At(0, 0, -10);
			cam.Add<UnityEngine.Camera>();
			cam.Add<AudioSource>();
			if (cameraScript != null) cam.AddComponent(cameraScript);
			var canvas = Obj("Canvas");
			canvas.Add<RectTransform>();
			var panel = Obj("ContrlPanel", canvas.transform);
			panel.Add<RectTransform>();
			Label("PanelText", panel.transform);
			for (int i = 1; i <= 9; i++) UiButton("But" + i, panel.transform, null, "Text");
			panel.Add<ContrlPanel>();
			var fon = Obj("Fon", canvas.transform);
			fon.Add<RectTransform>();
			fon.Add<Image>().color = new Color(0, 0, 0, 0);
			fon.Add<AudioSource>();
			fon.Add<Fon>();
			if (Engine.ActiveScene == 0) return cam;
			var menu = UiButton("MenuBut", canvas.transform, null);
			var paused = menu.Add<ButPaused>();
			menu.GetComponent<Button>().onClick.AddListener(paused.Menu);
			UiButton("BagBut", canvas.transform, paused.Bag);
			UiButton("HelpBut", canvas.transform, paused.Help);
			return cam;
		}

		/// <summary>The objects that live across scenes, built at a visit of the menu when they are absent.</summary>
		static void Lasting()
		{
			if (GameObject.FindWithTag("Item Database") == null)
				UnityEngine.Object.DontDestroyOnLoad(Obj("Item Database", null, "Item Database").With<ItemDatabase>());
			if (GameObject.Find("Inventory") == null) Prefabs(Obj("Inventory").AddComponent<Inventory>());
			if (GameObject.Find("forest_ambience") == null) Sound("forest_ambience").Add<Theamsound>();
			if (GameObject.Find("baby_crying") == null) Sound("baby_crying").Add<soundCry>();
			if (GameObject.Find("HouseAmbient") == null) UnityEngine.Object.DontDestroyOnLoad(Sound("HouseAmbient"));
		}

		static void Menu()
		{
			Lasting();
			var menu = Common(typeof(ButMenu)).GetComponent<ButMenu>();
			var canvas = GameObject.Find("Canvas").transform;
			UiButton("NewGameBut", canvas, menu.StartBut, "NewGameText").Add<AudioSource>();
			UiButton("ContBut", canvas, menu.ContBut, "ContinText");
			UiButton("SettBut", canvas, menu.SettBut, "SettingsText");
			UiButton("ExitBut", canvas, menu.WxitBut, "ExitText").Add<AudioSource>();
			UiButton("Market", canvas, menu.Market);
			UiButton("Donate", canvas, menu.Donate);
			UiButton("GameJolt", canvas, menu.GameJolt);
			UiButton("YouTube", canvas, menu.YouTube);
			Sound("No");
		}
	}
}
