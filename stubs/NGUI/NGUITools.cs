// Stands in for NGUI's NGUITools: finding components up the hierarchy, adding children, layers, widget colliders.
using UnityEngine;

static public class NGUITools
{
	/// <summary>The first T on the object or one of its parents.</summary>
	static public T FindInParents<T> (GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T[] comps = t.gameObject.GetComponents<T>();
			if (comps.Length > 0) return comps[0];
		}
		return null;
	}

	/// <summary>A new empty child of parent, at its origin, on its layer.</summary>
	static public GameObject AddChild (GameObject parent)
	{
		GameObject go = new GameObject();

		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>Puts the object and all of its children on the layer.</summary>
	static public void SetLayer (GameObject go, int layer)
	{
		go.layer = layer;

		Transform t = go.transform;
		for (int i = 0, imax = t.childCount; i < imax; ++i)
		{
			SetLayer(t.GetChild(i).gameObject, layer);
		}
	}

	/// <summary>Marks every widget under the object changed, as after a parent moved.</summary>
	static public void MarkParentAsChanged (GameObject go)
	{
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
		for (int i = 0, imax = widgets.Length; i < imax; ++i) widgets[i].MarkAsChanged();
	}

	/// <summary>A box collider around the object's widgets, hidden ones included, in front of them by their depth.</summary>
	static public BoxCollider AddWidgetColliderInHide (GameObject go)
	{
		if (go == null) return null;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();

		int depth = 0;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		for (int i = 0, imax = widgets.Length; i < imax; ++i) depth = Mathf.Max(depth, widgets[i].depth);

		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform, true);
		box.isTrigger = true;
		box.center = b.center + Vector3.back * (depth * 0.25f);
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}
}
