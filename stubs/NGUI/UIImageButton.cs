// Stands in for NGUI's UIImageButton: a button that swaps its sprite for normal, hover, pressed and disabled.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	bool mEnabled = true;

	/// <summary>
	/// This stub keeps the flag in a field; NGUI's version reads and toggles the object's collider
	/// instead.
	/// </summary>
	public bool isEnabled { get { return mEnabled; } set { if (mEnabled != value) { mEnabled = value; UpdateImage(); } } }

	void Awake () { if (target == null) target = GetComponentInChildren<UISprite>(); }

	void OnEnable () { UpdateImage(); }

	void UpdateImage ()
	{
		if (target != null)
		{
			target.spriteName = mEnabled ? normalSprite : (string.IsNullOrEmpty(disabledSprite) ? normalSprite : disabledSprite);
			target.MakePixelPerfect();
		}
	}

	void OnHover (bool isOver)
	{
		if (mEnabled && target != null)
		{
			target.spriteName = isOver ? hoverSprite : normalSprite;
			target.MakePixelPerfect();
		}
	}

	void OnPress (bool pressed)
	{
		if (mEnabled && target != null)
		{
			target.spriteName = pressed ? pressedSprite : normalSprite;
			target.MakePixelPerfect();
		}
	}
}
