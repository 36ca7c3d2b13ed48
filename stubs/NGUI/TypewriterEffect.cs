// Stands in for NGUI's TypewriterEffect: types the label's text out a character at a time, then reports it done.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public delegate void OnFinished ();

	public int charsPerSecond = 40;
	/// <summary>Called once the whole text shows, typed out or cut short.</summary>
	public OnFinished callFinished;

	UILabel mLabel;
	string mText;
	int mOffset = 0;
	float mNextChar = 0f;
	float mTime = 0f;
	bool mDone = false;

	void Update ()
	{
		if (mDone) return;
		if (mLabel == null)
		{
			mLabel = GetComponent<UILabel>();
			if (mLabel == null) { Destroy(this); return; }
			mLabel.supportEncoding = false;
			mText = mLabel.processedText;
			mLabel.text = "";
		}

		mTime += Time.deltaTime;
		while (mOffset < mText.Length && mNextChar <= mTime)
		{
			charsPerSecond = Mathf.Max(1, charsPerSecond);
			float delay = 1f / charsPerSecond;
			char c = mText[mOffset];
			if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;
			mNextChar += delay;
			mLabel.text = mText.Substring(0, ++mOffset);
		}
		if (mOffset >= mText.Length) Destory();
	}

	/// <summary>Stops typing: shows the whole text, reports it done and removes the effect.</summary>
	public void Destory ()
	{
		if (mDone) return;
		mDone = true;
		if (mLabel != null && mText != null) mLabel.text = mText;
		if (callFinished != null) callFinished();
		Destroy(this);
	}
}
