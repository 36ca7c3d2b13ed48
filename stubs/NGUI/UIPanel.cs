// Stands in for NGUI's UIPanel: the clipped area that holds widgets (alpha, clip range, softness, constraining content).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = Vector4.zero;
	[SerializeField] Vector2 mClipSoftness = new Vector2(40f, 40f);

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }

	/// <summary>Center (x, y) and size (z, w) of the clipped area, in the panel's own space.</summary>
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }

	public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

	public Transform cachedTransform { get { return transform; } }

	/// <summary>The offset that brings the rectangle (min, max) inside the clipped area.</summary>
	public Vector3 CalculateConstrainOffset (Vector2 min, Vector2 max)
	{
		float offsetX = mClipRange.z * 0.5f;
		float offsetY = mClipRange.w * 0.5f;
		Vector2 minArea = new Vector2(mClipRange.x - offsetX, mClipRange.y - offsetY);
		Vector2 maxArea = new Vector2(mClipRange.x + offsetX, mClipRange.y + offsetY);

		if (mClipping == UIDrawCall.Clipping.SoftClip)
		{
			minArea.x += mClipSoftness.x;
			minArea.y += mClipSoftness.y;
			maxArea.x -= mClipSoftness.x;
			maxArea.y -= mClipSoftness.y;
		}
		Vector2 offset = NGUIMath.ConstrainRect(min, max, minArea, maxArea);
		return new Vector3(offset.x, offset.y, 0f);
	}

	/// <summary>Moves target (whose content spans targetBounds in this panel's space) back inside the clipped area.</summary>
	public bool ConstrainTargetToBounds (Transform target, ref Bounds targetBounds, bool immediate)
	{
		Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);

		if (offset.sqrMagnitude > 0f)
		{
			if (immediate)
			{
				target.localPosition += offset;
				targetBounds.center += offset;
				SpringPosition sp = target.GetComponent<SpringPosition>();
				if (sp != null) sp.enabled = false;
			}
			else
			{
				SpringPosition sp = SpringPosition.Begin(target.gameObject, target.localPosition + offset, 13f);
				sp.ignoreTimeScale = true;
				sp.worldSpace = false;
			}
			return true;
		}
		return false;
	}

	public bool ConstrainTargetToBounds (Transform target, bool immediate)
	{
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, target);
		return ConstrainTargetToBounds(target, ref bounds, immediate);
	}

	/// <summary>The panel that holds trans: the nearest one up the hierarchy.</summary>
	static public UIPanel Find (Transform trans)
	{
		return trans != null ? NGUITools.FindInParents<UIPanel>(trans.gameObject) : null;
	}
}
