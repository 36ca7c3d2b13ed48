// Stands in for NGUI's NGUIMath: widget bounds relative to a transform, rectangle constraining and spring lerps.
using System.Collections.Generic;
using UnityEngine;

static public class NGUIMath
{
	/// <summary>A point in trans's own space, taken into root's space (through the parents, or through the world when root is not a parent).</summary>
	static public Vector3 ToSpaceOf (Transform root, Transform trans, Vector3 point)
	{
		Transform t = trans;
		while (t != null && t != root)
		{
			point = t.localRotation * Vector3.Scale(point, t.localScale) + t.localPosition;
			t = t.parent;
		}
		if (t == root) return point;

		// root is not above trans: point is now in world space, undo root's chain from the top down
		List<Transform> chain = new List<Transform>();
		for (Transform r = root; r != null; r = r.parent) chain.Add(r);
		for (int i = chain.Count - 1; i >= 0; --i)
		{
			Transform r = chain[i];
			point = Quaternion.Inverse(r.localRotation) * (point - r.localPosition);
			Vector3 s = r.localScale;
			point = new Vector3(s.x != 0f ? point.x / s.x : 0f, s.y != 0f ? point.y / s.y : 0f, s.z != 0f ? point.z / s.z : 0f);
		}
		return point;
	}

	/// <summary>Bounds of the active widgets under child (child itself included), in root's space.</summary>
	static public Bounds CalculateRelativeWidgetBounds (Transform root, Transform child)
	{
		return CalculateRelativeWidgetBounds(root, child, false);
	}

	static public Bounds CalculateRelativeWidgetBounds (Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans, false);
	}

	static public Bounds CalculateRelativeWidgetBounds (Transform root, Transform child, bool includeInactive)
	{
		UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>(includeInactive);
		if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);

		Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);

		for (int i = 0, imax = widgets.Length; i < imax; ++i)
		{
			UIWidget w = widgets[i];
			if (!includeInactive && !w.enabled) continue;
			Vector2 size = w.relativeSize;
			Vector2 offset = w.pivotOffset;
			float x = (offset.x + 0.5f) * size.x;
			float y = (offset.y - 0.5f) * size.y;
			size *= 0.5f;

			Transform wt = w.cachedTransform;
			for (int c = 0; c < 4; ++c)
			{
				Vector3 corner = new Vector3((c & 1) == 0 ? x - size.x : x + size.x, (c & 2) == 0 ? y - size.y : y + size.y, 0f);
				Vector3 v = ToSpaceOf(root, wt, corner);
				vMax = Vector3.Max(v, vMax);
				vMin = Vector3.Min(v, vMin);
			}
		}
		if (vMin.x > vMax.x) return new Bounds(Vector3.zero, Vector3.zero);

		Bounds b = new Bounds(vMin, Vector3.zero);
		b.Encapsulate(vMax);
		return b;
	}

	/// <summary>The offset that brings the rectangle (minRect, maxRect) inside the area (minArea, maxArea); a rectangle larger than the area is kept covering it.</summary>
	static public Vector2 ConstrainRect (Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;

		float contentX = maxRect.x - minRect.x;
		float contentY = maxRect.y - minRect.y;

		float areaX = maxArea.x - minArea.x;
		float areaY = maxArea.y - minArea.y;

		if (contentX > areaX)
		{
			float diff = contentX - areaX;
			minArea.x -= diff;
			maxArea.x += diff;
		}

		if (contentY > areaY)
		{
			float diff = contentY - areaY;
			minArea.y -= diff;
			maxArea.y += diff;
		}

		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;

		return offset;
	}

	/// <summary>How far a spring of this strength moves toward its target in deltaTime, from 0 to 1.</summary>
	static public float SpringLerp (float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		deltaTime = 0.001f * strength;
		float cumulative = 0f;
		for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
		return cumulative;
	}

	static public Vector3 SpringLerp (Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
	}

	/// <summary>Slows the velocity down like a spring and gives the distance it covers in deltaTime.</summary>
	static public Vector3 SpringDampen (ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		float dampeningFactor = 1f - strength * 0.001f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		Vector3 offset = Vector3.zero;
		for (int i = 0; i < ms; ++i)
		{
			offset += velocity * 0.06f;
			velocity *= dampeningFactor;
		}
		return offset;
	}
}
