// Stand-in for the Unity engine: the camera (orthographic screen-to-world rays), box and sphere
// colliders (ray tests against one collider), renderers, and the audio and animation components,
// which keep their state and log what starts so the host can show it.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The enabled, active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.Live().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c is not null && c.enabled);
			}
		}

		/// <summary>
		/// Always treats the camera as orthographic and unrotated, casting along +z; Unity uses the
		/// camera's own projection and rotation.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			float halfHeight = orthographicSize, halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 p = transform.position;
			var origin = new Vector3(p.x + (screenPoint.x / Screen.width * 2 - 1) * halfWidth,
				p.y + (screenPoint.y / Screen.height * 2 - 1) * halfHeight, p.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			if (!enabled || !gameObject.activeInHierarchy) return false;
			float? t = Distance(ray);
			if (t is null || t.Value > maxDistance) return false;
			// Only distance is filled in; Unity's hit also carries the point, normal and collider.
			hitInfo.distance = t.Value;
			return true;
		}

		internal abstract float? Distance(Ray ray);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// Tests an axis-aligned box that ignores the object's rotation; Unity's box collider turns
		/// with its transform.
		/// </summary>
		internal override float? Distance(Ray ray)
		{
			Vector3 scale = transform.lossyScale, c = transform.position + Vector3.Scale(center, scale);
			Vector3 half = Vector3.Scale(size, scale) * 0.5f;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - Math.Abs(half.x), c.y - Math.Abs(half.y), c.z - Math.Abs(half.z) };
			float[] hi = { c.x + Math.Abs(half.x), c.y + Math.Abs(half.y), c.z + Math.Abs(half.z) };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0) { if (o[i] < lo[i] || o[i] > hi[i]) return null; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : null;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override float? Distance(Ray ray)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 m = ray.origin - (transform.position + Vector3.Scale(center, s)), d = ray.direction;
			float a = d.x * d.x + d.y * d.y + d.z * d.z, b = m.x * d.x + m.y * d.y + m.z * d.z;
			float c = m.x * m.x + m.y * m.y + m.z * m.z - r * r, disc = b * b - a * c;
			if (disc < 0) return null;
			float t = (-b - (float)Math.Sqrt(disc)) / a;
			return t >= 0 ? t : (c <= 0 ? 0 : null);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop or Pause because no clip ever ends here; in Unity it
		/// turns false when the clip finishes.
		/// </summary>
		public void Play() { isPlaying = true; Engine.Log.Add("sound: " + name); }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public string state;

		public void Play(string stateName) { state = stateName; Engine.Log.Add("animation: " + name + " " + stateName); }
		public void Play(int stateNameHash) { Play(stateNameHash.ToString()); }
	}

	public class Animation : Behaviour
	{
		public string clip;

		public void Play(string animation) { clip = animation; Engine.Log.Add("animation: " + name + " " + animation); }
	}
}
