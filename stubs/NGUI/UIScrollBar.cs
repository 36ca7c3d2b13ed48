// Stands in for NGUI's UIScrollBar: a scroll position and bar size, reported on change (panels scroll with it).
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	public enum Direction
	{
		Horizontal,
		Vertical,
	}

	public delegate void OnScrollBarChange (UIScrollBar sb);
	public delegate void OnDragFinished ();

	public Direction direction = Direction.Horizontal;
	public OnScrollBarChange onChange;
	public OnDragFinished onDragFinished;

	[SerializeField] float mScroll = 0f;
	[SerializeField] float mSize = 1f;

	/// <summary>Scroll position from 0 to 1.</summary>
	public float scrollValue
	{
		get { return mScroll; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mScroll != val)
			{
				mScroll = val;
				if (onChange != null) onChange(this);
			}
		}
	}

	/// <summary>Size of the bar from 0 to 1: how much of the content is in view.</summary>
	public float barSize
	{
		get { return mSize; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mSize != val)
			{
				mSize = val;
				if (onChange != null) onChange(this);
			}
		}
	}
}
