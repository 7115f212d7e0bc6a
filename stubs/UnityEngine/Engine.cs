// Stand-in for the Unity engine: the player loop a host drives. It holds the scenes in build
// order, the live objects, the frame loop (scene load, Start, Update, OnGUI, coroutines,
// end-of-frame destroys) on simulated time, taps, and a log of what the player would hear and see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int pendingScene = -1;
		static bool building;

		/// <summary>What happened since the host last cleared it: sounds, addresses, scene loads, errors.</summary>
		public static readonly List<string> Log = new List<string>();
		public static long FrameCount { get; private set; }
		/// <summary>
		/// Simulated time advances exactly 1/60 s per frame; Unity's time follows the real clock
		/// and Time.timeScale.
		/// </summary>
		public static double Time { get { return FrameCount * (double)FrameTime; } }
		public static int ActiveScene { get; private set; } = -1;
		public static string ActiveSceneName { get { return ActiveScene < 0 ? "" : scenes[ActiveScene].name; } }
		public static bool QuitRequested { get; internal set; }

		/// <summary>Forgets every scene, object and coroutine, for a fresh run.</summary>
		public static void Reset()
		{
			scenes.Clear(); objects.Clear(); toDestroy.Clear(); routines.Clear(); Log.Clear();
			pendingScene = -1; ActiveScene = -1; FrameCount = 0; QuitRequested = false;
			Input.tap = null; GUI.draws.Clear();
		}

		/// <summary>Adds a scene at the next build index; build makes its objects.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		public static int SceneIndex(string name) { return scenes.FindIndex(s => s.name == name); }

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= scenes.Count) { Error("Scene with build index " + index + " couldn't be loaded"); return; }
			pendingScene = index;
		}

		internal static void RequestLoad(string name)
		{
			int index = SceneIndex(name);
			if (index < 0) { Error("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			pendingScene = index;
		}

		/// <summary>Takes an object and its children out of every scene, as a prefab to clone.</summary>
		public static GameObject Template(GameObject go)
		{
			foreach (var t in go.transform.SelfAndDescendants()) { t.gameObject.template = true; objects.Remove(t.gameObject); }
			return go;
		}

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			FrameCount++;
			if (pendingScene >= 0) LoadNow();
			GUI.BeginFrame();
			bool more = true;
			while (more)
			{
				more = false;
				foreach (var mb in Behaviours().Where(b => !b.started).ToList())
				{
					mb.started = true; more = true;
					Call(mb, "Start");
				}
			}
			// Start, Update and OnGUI are the only per-frame calls: OnGUI runs once per frame, and
			// LateUpdate, FixedUpdate, OnEnable and OnDestroy never run, unlike in Unity.
			foreach (var mb in Behaviours().Where(b => b.started).ToList()) if (Runs(mb)) Call(mb, "Update");
			foreach (var mb in Behaviours().Where(b => b.started).ToList()) if (Runs(mb)) Call(mb, "OnGUI");
			// Coroutines resume after OnGUI here; Unity resumes yield null and WaitForSeconds
			// right after Update, before LateUpdate and OnGUI.
			foreach (var co in routines.ToList())
			{
				if (co.done) continue;
				if (!Runs(co.owner, false)) { co.done = true; continue; }
				bool ready = co.waitingOn is not null ? co.waitingOn.done : Time >= co.resumeAt - 1e-6;
				if (co.yieldFrame < FrameCount && ready) Advance(co);
			}
			routines.RemoveAll(c => c.done);
			DestroyQueued();
			Input.tap = null;
		}

		/// <summary>A tap at a screen point (origin bottom left) in the next frame.</summary>
		public static void Tap(Vector2 screenPoint) { Input.tap = screenPoint; }

		/// <summary>Presses a UI button, as a player's touch on it would.</summary>
		public static bool Press(GameObject go)
		{
			var button = go?.GetComponent<UI.Button>();
			if (button is null || !go.activeInHierarchy || !button.enabled) return false;
			button.onClick.Invoke();
			return true;
		}

		public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

		internal static void Register(GameObject go) { if (!building) objects.Add(go); }

		internal static void Error(string message) { Log.Add("error: " + message); }

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().Where(g => !g.destroyed && g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(m => m.enabled && !m.destroyed);
		}

		static bool Runs(MonoBehaviour mb, bool needEnabled = true)
		{
			return !mb.destroyed && !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy && (mb.enabled || !needEnabled);
		}

		static void LoadNow()
		{
			int index = pendingScene;
			pendingScene = -1;
			foreach (var go in objects.ToList())
				if (!RootOf(go).kept) Kill(go);
			objects.RemoveAll(g => g.destroyed);
			routines.RemoveAll(c => !Runs(c.owner, false));
			ActiveScene = index;
			Log.Add("scene: " + scenes[index].name);
			scenes[index].build();
		}

		static GameObject RootOf(GameObject go)
		{
			while (go.transform.parent is not null) go = go.transform.parent.gameObject;
			return go;
		}

		static void Kill(GameObject go)
		{
			foreach (var t in go.transform.SelfAndDescendants().ToList())
			{
				t.gameObject.destroyed = true;
				foreach (var c in t.gameObject.components) c.destroyed = true;
			}
		}

		internal static void QueueDestroy(Object obj) { toDestroy.Add(obj); }

		static void DestroyQueued()
		{
			foreach (var obj in toDestroy.ToList())
			{
				if (obj is GameObject go)
				{
					go.transform.parent?.children.Remove(go.transform);
					Kill(go);
				}
				else if (obj is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			toDestroy.Clear();
			objects.RemoveAll(g => g.destroyed);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is Component comp) return ((GameObject)Clone(comp.gameObject, position, rotation)).components[comp.gameObject.components.IndexOf(comp)];
			var copy = CloneTree((GameObject)original, null);
			copy.name += "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			// Awake runs on every script in the clone, even on inactive objects; Unity delays
			// Awake until the object is first active.
			foreach (var t in copy.transform.SelfAndDescendants())
				foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(mb, "Awake");
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent)
		{
			building = true;
			var copy = new GameObject(source.name);
			building = false;
			copy.components.Clear();
			foreach (var c in source.components)
			{
				var cc = c.CloneFor(copy);
				copy.components.Add(cc);
				if (cc is Transform t) copy.transform = t;
			}
			copy.tag = source.tag;
			copy.activeSelfFlag = source.activeSelfFlag;
			copy.transform.parentTransform = parent;
			parent?.children.Add(copy.transform);
			objects.Add(copy);
			foreach (var child in source.transform.children) CloneTree(child.gameObject, copy.transform);
			return copy;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found)) return found;
			MethodInfo m = null;
			for (var t = type; t is not null && m is null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a method of that name with no argument, if the script has one.</summary>
		internal static void Call(MonoBehaviour mb, string name)
		{
			var m = Method(mb.GetType(), name);
			if (m is not null && m.GetParameters().Length == 0) Invoke(mb, m, null);
		}

		/// <summary>Delivers a message; a method returning IEnumerator starts as a coroutine.</summary>
		internal static bool Message(MonoBehaviour mb, string name, object value)
		{
			var m = Method(mb.GetType(), name);
			if (m is null) return false;
			object result = Invoke(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) StartRoutine(mb, routine, name);
			return true;
		}

		static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Error(mb.GetType().Name + "." + m.Name + ": " + Describe(e.InnerException)); }
			catch (ArgumentException e) { Error(mb.GetType().Name + "." + m.Name + ": " + Describe(e)); }
			return null;
		}

		static string Describe(Exception e)
		{
			string at = e.StackTrace?.Split('\n').FirstOrDefault(l => l.Contains(".cs:"))?.Trim();
			return e.GetType().Name + ": " + e.Message + (at is null ? "" : " " + at);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, methodName = name };
			if (routine is null) return co;
			co.stack.Push(routine);
			routines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (var co in routines)
				if (co.owner == owner && (name is null || co.methodName == name)) co.done = true;
		}

		/// <summary>Runs a coroutine up to its next yield, or to its end.</summary>
		static void Advance(Coroutine co)
		{
			co.waitingOn = null;
			while (co.stack.Count > 0 && !co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Error(co.owner.GetType().Name + "." + co.methodName + ": " + Describe(e)); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				co.yieldFrame = FrameCount;
				switch (top.Current)
				{
					case IEnumerator nested: co.stack.Push(nested); continue;
					case Coroutine other: co.waitingOn = other; return;
					case WaitForSeconds wait: co.resumeAt = Time + wait.seconds; return;
					// Every other yield value resumes after one frame; Unity waits on the
					// condition of WaitUntil, WaitWhile or a custom instruction and resumes
					// WaitForEndOfFrame in the same frame.
					default: co.resumeAt = Time; return;
				}
			}
			co.done = true;
		}
	}
}
