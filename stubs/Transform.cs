// Engine stand-in: the transform hierarchy (position and rotation, no scale is applied).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		private Transform parentTrans;
		internal readonly List<Transform> children = new List<Transform>();
		private Vector3 localPos;
		private Quaternion localRot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
		/// <summary>
		/// Returns only this transform's own localScale, while Unity multiplies in every parent's
		/// scale: a child under a parent scaled by 2 reports 1 here and 2 in Unity.
		/// </summary>
		public Vector3 lossyScale { get { return localScale; } }

		public Vector3 position
		{
			get { return parentTrans == null ? localPos : parentTrans.position + parentTrans.rotation * localPos; }
			set { localPos = parentTrans == null ? value : Quaternion.Inverse(parentTrans.rotation) * (value - parentTrans.position); }
		}
		public Quaternion rotation
		{
			get { return parentTrans == null ? localRot : parentTrans.rotation * localRot; }
			set { localRot = parentTrans == null ? value : Quaternion.Inverse(parentTrans.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent { get { return parentTrans; } set { SetParent(value, true); } }
		public Transform root { get { Transform t = this; while (t.parentTrans != null) t = t.parentTrans; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentTrans)) return;
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool before = gameObject.activeInHierarchy;
			if (parentTrans != null) parentTrans.children.Remove(this);
			parentTrans = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
			World.ActivationChanged(gameObject, before);
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		internal IEnumerable<Transform> Descendants(bool self)
		{
			if (self) yield return this;
			foreach (Transform c in children.ToList())
				foreach (Transform d in c.Descendants(true)) yield return d;
		}
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public void Translate(Vector3 v) { Translate(v, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(Vector3 v, Space relativeTo) { position += relativeTo == Space.Self ? rotation * v : v; }

		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 euler, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(euler);
			if (relativeTo == Space.Self) localRot = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRot = localRot * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 point) { LookAt(point, Vector3.up); }
		public void LookAt(Vector3 point, Vector3 worldUp)
		{
			Vector3 d = point - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
	}
}
