// Stand-in for the Unity engine: Transform and RectTransform (position in the parent chain,
// scale, rotation by Euler angles, parenting).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			// World position here is the parent's position plus localPosition, ignoring parent
			// rotation and scale, unlike Unity, which applies both.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		/// <summary>The scale of this transform times the scales of its parents.</summary>
		public Vector3 lossyScale
		{
			get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			// localScale is left unchanged, unlike Unity, which adjusts it to keep the world
			// scale.
			if (worldPositionStays) position = world;
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = new Quaternion(value); } }

		public void Rotate(float x, float y, float z) { rotation = new Quaternion(rotation.eulerAngles + new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (var child in children.ToArray())
				foreach (var t in child.SelfAndDescendants()) yield return t;
		}

		/// <summary>Takes over the place and children of the transform it replaces.</summary>
		internal void Adopt(Transform old)
		{
			localPosition = old.localPosition;
			localScale = old.localScale;
			rotation = old.rotation;
			parentTransform = old.parentTransform;
			if (parentTransform is not null) parentTransform.children[parentTransform.children.IndexOf(old)] = this;
			children = old.children;
			foreach (var child in children) child.parentTransform = this;
		}

		internal override Component CloneFor(GameObject owner)
		{
			var t = (Transform)base.CloneFor(owner);
			t.parentTransform = null;
			t.children = new List<Transform>();
			return t;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin;
	}
}
