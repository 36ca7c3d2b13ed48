// Stands in for NGUI's UIWidget: the base of the kit's widgets (color, alpha, depth, pivot, change mark).
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	[SerializeField] Color mColor = Color.white;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[SerializeField] int mDepth = 0;
	[SerializeField] protected Material mMat;
	[SerializeField] protected Texture mTex;
	protected bool mChanged = true;
	UIPanel mPanel;

	public Color color { get { return mColor; } set { if (!mColor.Equals(value)) { mColor = value; mChanged = true; } } }

	public float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; color = c; } }

	public Pivot pivot { get { return mPivot; } set { if (mPivot != value) { mPivot = value; mChanged = true; } } }

	public int depth { get { return mDepth; } set { if (mDepth != value) { mDepth = value; mChanged = true; } } }

	public Transform cachedTransform { get { return transform; } }

	public GameObject cachedGameObject { get { return gameObject; } }

	public virtual Material material { get { return mMat; } set { mMat = value; mChanged = true; } }

	public virtual Texture mainTexture { get { return mTex; } set { mTex = value; mChanged = true; } }

	/// <summary>The panel that draws this widget: the nearest one up the hierarchy.</summary>
	public UIPanel panel { get { if (mPanel == null) mPanel = NGUITools.FindInParents<UIPanel>(gameObject); return mPanel; } set { mPanel = value; } }

	/// <summary>Size of the widget before the transform's scale; one unit by default.</summary>
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	/// <summary>Where the widget's top-left corner sits, in sizes, for its pivot.</summary>
	public Vector2 pivotOffset
	{
		get
		{
			Vector2 v = Vector2.zero;
			if (mPivot == Pivot.Top || mPivot == Pivot.Center || mPivot == Pivot.Bottom) v.x = -0.5f;
			else if (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) v.x = -1f;
			if (mPivot == Pivot.Left || mPivot == Pivot.Center || mPivot == Pivot.Right) v.y = 0.5f;
			else if (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) v.y = 1f;
			return v;
		}
	}

	public bool hasChanged { get { return mChanged; } }

	public virtual void MarkAsChanged () { mChanged = true; }

	/// <summary>Rounds the position to whole pixels (and the scale, where the widget has a pixel size).</summary>
	public virtual void MakePixelPerfect ()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		pos.z = Mathf.Round(pos.z);
		cachedTransform.localPosition = pos;
		mChanged = true;
	}
}
