// Stands in for NGUI's UIFont: the font a label prints with (size, dynamic font) and its text measuring and wrapping.
using System.Text;
using UnityEngine;

public class UIFont : MonoBehaviour
{
	[SerializeField] Material mMat;
	[SerializeField] int mSize = 16;
	[SerializeField] Font mDynamicFont;
	[SerializeField] int mDynamicFontSize = 16;
	[SerializeField] FontStyle mDynamicFontStyle = FontStyle.Normal;
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;

	public Material material { get { return mMat; } set { mMat = value; } }

	public bool isDynamic { get { return mDynamicFont != null; } }

	/// <summary>Pixel height of a line: the dynamic font's size when there is one.</summary>
	public int size { get { return isDynamic ? mDynamicFontSize : mSize; } set { if (isDynamic) mDynamicFontSize = value; else mSize = value; } }

	public Font dynamicFont { get { return mDynamicFont; } set { mDynamicFont = value; } }

	public int dynamicFontSize { get { return mDynamicFontSize; } set { mDynamicFontSize = value; } }

	public FontStyle dynamicFontStyle { get { return mDynamicFontStyle; } set { mDynamicFontStyle = value; } }

	/// <summary>Extra pixels between characters.</summary>
	public int horizontalSpacing { get { return mSpacingX; } set { mSpacingX = value; } }

	/// <summary>Extra pixels between lines.</summary>
	public int verticalSpacing { get { return mSpacingY; } set { mSpacingY = value; } }

	/// <summary>Width of one printed character, in font sizes: half for narrow scripts, whole for wide (CJK) ones.</summary>
	static float CharWidth (char c) { return c < 0x2E80 ? 0.5f : 1f; }

	/// <summary>Length of the color code ([rrggbb] or [-]) that starts at index, or 0.</summary>
	static public int ParseSymbol (string text, int index)
	{
		int length = text.Length;
		if (index + 2 < length && text[index] == '[')
		{
			if (text[index + 1] == '-' && text[index + 2] == ']') return 3;
			if (index + 7 < length && text[index + 7] == ']')
			{
				for (int i = 1; i < 7; ++i)
				{
					if (System.Uri.IsHexDigit(text[index + i]) == false) return 0;
				}
				return 8;
			}
		}
		return 0;
	}

	/// <summary>Printed size of the text in font sizes: the widest line by the number of lines.</summary>
	static public Vector2 CalculatePrintedSize (string text, bool encoding)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		float widest = 0f, width = 0f;
		int lines = 1;
		for (int i = 0; i < text.Length; ++i)
		{
			char c = text[i];
			if (c == '\n')
			{
				if (width > widest) widest = width;
				width = 0f;
				++lines;
				continue;
			}
			if (c < ' ') continue;
			if (encoding)
			{
				int symbol = ParseSymbol(text, i);
				if (symbol > 0) { i += symbol - 1; continue; }
			}
			width += CharWidth(c);
		}
		if (width > widest) widest = width;
		return new Vector2(widest, lines);
	}

	public Vector2 CalculatePrintedSize (string text, bool encoding, int symbolStyle) { return CalculatePrintedSize(text, encoding); }

	/// <summary>
	/// Breaks the text into lines no wider than maxWidth (in font sizes), at the last space where
	/// there is one; stops after maxLineCount lines when that is above zero (so it gives nothing
	/// back when not even the first character fits on a single allowed line).
	/// </summary>
	public string WrapText (string text, float maxWidth, int maxLineCount, bool encoding)
	{
		if (string.IsNullOrEmpty(text)) return "";
		StringBuilder sb = new StringBuilder();
		int lineCount = 1;
		float lineWidth = 0f;
		int lastSpace = -1;

		for (int i = 0; i < text.Length; ++i)
		{
			char c = text[i];
			if (c == '\n')
			{
				if (maxLineCount > 0 && lineCount == maxLineCount) break;
				sb.Append(c);
				++lineCount;
				lineWidth = 0f;
				lastSpace = -1;
				continue;
			}
			if (encoding)
			{
				int symbol = ParseSymbol(text, i);
				if (symbol > 0)
				{
					sb.Append(text, i, symbol);
					i += symbol - 1;
					continue;
				}
			}
			float w = (c < ' ') ? 0f : CharWidth(c);
			if (lineWidth + w > maxWidth)
			{
				// On the last line the text ends here, even when not one character fits
				if (maxLineCount > 0 && lineCount == maxLineCount) break;
			}
			if (lineWidth > 0f && lineWidth + w > maxWidth)
			{
				++lineCount;
				if (c == ' ')
				{
					sb.Append('\n');
					lineWidth = 0f;
					lastSpace = -1;
					continue;
				}
				if (lastSpace >= 0)
				{
					sb[lastSpace] = '\n';
					lineWidth = CalculatePrintedSize(sb.ToString(lastSpace + 1, sb.Length - lastSpace - 1), encoding).x;
					lastSpace = -1;
				}
				else
				{
					sb.Append('\n');
					lineWidth = 0f;
				}
			}
			sb.Append(c);
			lineWidth += w;
			if (c == ' ') lastSpace = sb.Length - 1;
		}
		return sb.ToString();
	}

	public string WrapText (string text, float maxWidth, int maxLineCount) { return WrapText(text, maxWidth, maxLineCount, false); }

	public string WrapText (string text, float maxWidth) { return WrapText(text, maxWidth, 0, false); }
}
