// Stands in for NGUI's UILabel: a text widget that keeps its text, font, colors and wrap settings.
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] bool mEncoding = true;
	[SerializeField] int mLineWidth = 0;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mPassword = false;
	[SerializeField] bool mShowLastChar = false;
	/// <summary>
	/// The effect style and color are only stored here; NGUI's label draws the shadow or outline
	/// into its mesh.
	/// </summary>
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;

	public UIFont font { get { return mFont; } set { if (mFont != value) { mFont = value; MarkAsChanged(); } } }

	public string text
	{
		get { return mText; }
		set
		{
			if (value == null) value = "";
			if (mText != value) { mText = value; MarkAsChanged(); }
		}
	}

	public bool supportEncoding { get { return mEncoding; } set { if (mEncoding != value) { mEncoding = value; MarkAsChanged(); } } }

	public int lineWidth { get { return mLineWidth; } set { if (mLineWidth != value) { mLineWidth = value; MarkAsChanged(); } } }

	public bool multiLine { get { return mMaxLineCount != 1; } set { if ((mMaxLineCount != 1) != value) { mMaxLineCount = value ? 0 : 1; MarkAsChanged(); } } }

	public int maxLineCount { get { return mMaxLineCount; } set { if (mMaxLineCount != value) { mMaxLineCount = Mathf.Max(value, 0); MarkAsChanged(); } } }

	public bool password { get { return mPassword; } set { if (mPassword != value) { mPassword = value; MarkAsChanged(); } } }

	public bool showLastPasswordChar { get { return mShowLastChar; } set { if (mShowLastChar != value) { mShowLastChar = value; MarkAsChanged(); } } }

	public Effect effectStyle { get { return mEffectStyle; } set { if (mEffectStyle != value) { mEffectStyle = value; MarkAsChanged(); } } }

	public Color effectColor { get { return mEffectColor; } set { if (!mEffectColor.Equals(value)) { mEffectColor = value; MarkAsChanged(); } } }

	/// <summary>The text as the label shows it: password dots, wrapped to the line width and line count.</summary>
	public string processedText
	{
		get
		{
			// The text is rebuilt on every read in this stub; NGUI's label caches the processed
			// text until the label changes.
			string s = mText;
			if (mPassword)
			{
				StringBuilder hidden = new StringBuilder();
				for (int i = 0, imax = s.Length - 1; i < imax; ++i) hidden.Append('*');
				if (s.Length > 0) hidden.Append(mShowLastChar ? s[s.Length - 1] : '*');
				s = hidden.ToString();
			}
			float scale = cachedTransform.localScale.x;
			if (mFont != null && (mLineWidth > 0 || mMaxLineCount > 0))
			{
				float width = (mLineWidth > 0 && scale != 0f) ? mLineWidth / scale : 100000f;
				s = mFont.WrapText(s, width, mMaxLineCount, mEncoding && !mPassword);
			}
			return s;
		}
	}

	/// <summary>Printed size of the text, in font sizes (the transform's scale is the font size).</summary>
	public override Vector2 relativeSize
	{
		get
		{
			Vector2 size = UIFont.CalculatePrintedSize(processedText, mEncoding && !mPassword);
			size.x = Mathf.Max(size.x, 0.01f);
			size.y = Mathf.Max(size.y, 0.01f);
			return size;
		}
	}

	/// <summary>Marks the label changed without touching the panel, for a text-only update.</summary>
	public void MarkAsChangedLite () { mChanged = true; }

	public override void MakePixelPerfect ()
	{
		if (mFont != null)
		{
			Vector3 scale = cachedTransform.localScale;
			scale.x = mFont.size;
			scale.y = scale.x;
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		base.MakePixelPerfect();
	}
}
