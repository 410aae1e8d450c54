// Stand-in for Unity's Transform (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent => parentTransform;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }

		public Vector3 up => rotation * Vector3.up;

		public void SetParent (Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			parentTransform?.children.Remove (this);
			parentTransform = p;
			p?.children.Add (this);
			position = pos;
			rotation = rot;
		}

		Vector3 TransformPoint (Vector3 v) => position + rotation * Vector3.Scale (LossyScale (), v);

		Vector3 InverseTransformPoint (Vector3 w)
		{
			Vector3 v = Quaternion.Inverse (rotation) * (w - position);
			Vector3 s = LossyScale ();
			return new Vector3 (s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		Vector3 LossyScale () => parentTransform == null ? localScale : Vector3.Scale (parentTransform.LossyScale (), localScale);

		internal void Visit (Action<Transform> action)
		{
			action (this);
			foreach (Transform child in children.ToArray ()) child.Visit (action);
		}
	}
}
