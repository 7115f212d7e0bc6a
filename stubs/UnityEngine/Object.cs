// Stand-in for the Unity engine: Object, GameObject, Component and the message system
// (Find by name, path and tag, GetComponent, AddComponent, Instantiate, Destroy,
// DontDestroyOnLoad, SendMessage and BroadcastMessage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing adds the required component, whereas Unity adds it when
		/// the script is added.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			Engine.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go is null) return;
			while (go.transform.parent is not null) go = go.transform.parent.gameObject;
			go.kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		static bool Gone(Object o) { return o is null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (Gone(a) || Gone(b)) return Gone(a) && Gone(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, template, activeSelfFlag = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Register(this);
		}

		public Transform transform { get; internal set; }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get { return activeSelfFlag && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable runs, and scripts already got Awake,
		/// unlike Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelfFlag = value; }

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T t && !c.destroyed) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			if (c is Transform t)
			{
				if (transform is not null)
				{
					t.Adopt(transform);
					components.Remove(transform);
				}
				transform = t;
				components.Insert(0, t);
				return t;
			}
			components.Add(c);
			// Awake runs here even when the object is inactive; Unity waits until the object is
			// first active.
			if (c is MonoBehaviour mb && !template) Engine.Call(mb, "Awake");
			return c;
		}

		public static GameObject Find(string name)
		{
			// A leading slash is dropped, so "/Name" matches an object named Name at any depth; in
			// Unity it matches only a root object.
			string[] path = name.Trim('/').Split('/');
			foreach (var go in Engine.Live())
			{
				if (!go.activeInHierarchy) continue;
				Transform t = go.transform;
				int i = path.Length - 1;
				while (i >= 0 && t is not null && t.gameObject.name == path[i]) { i--; t = t.parent; }
				if (i < 0) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// The message is delivered even when this object is inactive, whereas Unity sends no
			// message to inactive objects.
			Deliver(new[] { this }, methodName, value, options);
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			Deliver(transform.SelfAndDescendants().Select(t => t.gameObject).Where(g => g.activeInHierarchy), methodName, value, options);
		}

		void Deliver(IEnumerable<GameObject> targets, string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var go in targets.ToList())
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
					received |= Engine.Message(mb, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Error("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		/// <summary>A copy of this component for a clone of its object.</summary>
		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal long yieldFrame;
		internal double resumeAt;
		internal Coroutine waitingOn;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.Method(GetType(), methodName);
			if (m is null) { Engine.Error("Coroutine '" + methodName + "' couldn't be started! (" + GetType().Name + ")"); return null; }
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Engine.StartRoutine(this, routine, methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }

		public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }

		public void StopAllCoroutines() { Engine.StopRoutines(this, null); }

		internal override Component CloneFor(GameObject owner)
		{
			var c = (MonoBehaviour)base.CloneFor(owner);
			c.started = false;
			return c;
		}
	}
}
