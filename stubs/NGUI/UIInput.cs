// Stands in for NGUI's UIInput: a text field that keeps its text and shows it (or its default text) on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate void OnTextChange (string text);

	/// <summary>The input that is submitting, during the submit.</summary>
	static public UIInput current;

	public UILabel label;
	public int maxChars = 0;
	/// <summary>Most bytes the text may take (0: no limit); the callers compare their own count against it.</summary>
	public int maxBytes = 0;
	public bool useLabelTextAtStart = false;
	public Color activeColor = Color.white;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	/// <summary>Called with the new text after typing changed it.</summary>
	public OnTextChange addAndRemove;

	string mText = "";
	string mDefaultText = "";
	Color mDefaultColor = Color.white;
	bool mDoInit = true;
	bool mSelected = false;

	void Init ()
	{
		if (!mDoInit) return;
		mDoInit = false;
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null)
		{
			if (useLabelTextAtStart) mText = label.text;
			mDefaultText = label.text;
			mDefaultColor = label.color;
			label.supportEncoding = false;
		}
	}

	/// <summary>The typed text; setting it shows it on the label, or the default text when it is empty.</summary>
	public string text
	{
		get { Init(); return mText; }
		set
		{
			Init();
			mText = value ?? "";
			if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
			UpdateLabel();
		}
	}

	/// <summary>The text the label shows while nothing is typed.</summary>
	public string defaultText
	{
		get { Init(); return mDefaultText; }
		set
		{
			Init();
			mDefaultText = value ?? "";
			UpdateLabel();
		}
	}

	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (!value && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
			else if (value) UICamera.selectedObject = gameObject;
		}
	}

	void UpdateLabel ()
	{
		if (label == null) return;
		bool empty = string.IsNullOrEmpty(mText);
		label.text = (empty && !mSelected) ? mDefaultText : mText;
		label.color = (mSelected || !empty) ? activeColor : mDefaultColor;
	}

	void OnSelect (bool isSelected)
	{
		Init();
		mSelected = isSelected;
		if (isSelected && useLabelTextAtStart && label != null && string.IsNullOrEmpty(mText)) mText = label.text;
		UpdateLabel();
	}

	/// <summary>Typed characters: appends them (a backspace removes one) and reports the change.</summary>
	void OnInput (string input)
	{
		Init();
		string typed = mText;
		for (int i = 0; i < input.Length; ++i)
		{
			char c = input[i];
			if (c == '\b')
			{
				if (typed.Length > 0) typed = typed.Substring(0, typed.Length - 1);
			}
			else if (c == '\r' || c == '\n')
			{
				Submit();
				return;
			}
			else if (c >= ' ' && (maxChars == 0 || typed.Length < maxChars))
			{
				typed += c;
			}
		}
		if (typed != mText)
		{
			text = typed;
			if (addAndRemove != null) addAndRemove(mText);
		}
	}

	void Submit ()
	{
		current = this;
		if (eventReceiver == null) eventReceiver = gameObject;
		eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
		current = null;
	}
}
