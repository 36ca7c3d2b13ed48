// Stands in for NGUI's UISlider: a 0..1 value (in steps if asked) shown by its foreground, reported on change.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public enum Direction
	{
		Horizontal,
		Vertical,
	}

	/// <summary>The slider whose change is being reported, during the report.</summary>
	static public UISlider current;

	public delegate void OnValueChange (float val);

	public Transform foreground;
	public Transform thumb;
	public Direction direction = Direction.Horizontal;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public OnValueChange onValueChange;
	public int numberOfSteps = 0;

	[SerializeField] float rawValue = 1f;
	Vector2 mSize = Vector2.zero;
	bool mInitDone = false;

	/// <summary>The value, snapped to the steps when there are more than one.</summary>
	public float sliderValue
	{
		get
		{
			float val = rawValue;
			if (numberOfSteps > 1) val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return val;
		}
		set { Set(value, false); }
	}

	/// <summary>Full size of the foreground, at a value of one.</summary>
	public Vector2 fullSize { get { Init(); return mSize; } set { mSize = value; mInitDone = true; } }

	void Init ()
	{
		if (mInitDone) return;
		mInitDone = true;
		if (foreground != null) mSize = foreground.localScale;
	}

	void Start () { Init(); Set(rawValue, true); }

	void Set (float input, bool force)
	{
		Init();
		float val = Mathf.Clamp01(input);
		if (val < 0.001f) val = 0f;
		float prevStep = sliderValue;
		rawValue = val;
		float nextStep = sliderValue;

		if (force || prevStep != nextStep)
		{
			if (foreground != null)
			{
				UISprite sprite = foreground.GetComponent<UISprite>();
				if (sprite != null && sprite.type == UISprite.Type.Filled)
				{
					sprite.fillAmount = nextStep;
				}
				else
				{
					Vector3 scale = foreground.localScale;
					if (direction == Direction.Horizontal) scale.x = mSize.x * nextStep;
					else scale.y = mSize.y * nextStep;
					foreground.localScale = scale;
				}
			}

			if (thumb != null)
			{
				Vector3 pos = thumb.localPosition;
				if (foreground != null)
				{
					if (direction == Direction.Horizontal) pos.x = foreground.localPosition.x + mSize.x * nextStep;
					else pos.y = foreground.localPosition.y + mSize.y * nextStep;
				}
				thumb.localPosition = pos;
			}

			current = this;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			{
				eventReceiver.SendMessage(functionName, nextStep, SendMessageOptions.DontRequireReceiver);
			}
			if (onValueChange != null) onValueChange(nextStep);
			current = null;
		}
	}
}
