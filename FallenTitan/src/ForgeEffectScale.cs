/*
 * Plays a short pulse on targe, timed in steps of 0.15 seconds from Play. It scales up from 24 to
 * 48, then back down, then loops an alpha flicker. At 0.6 seconds it removes the flicker.
 */
using UnityEngine;

public class ForgeEffectScale : MonoBehaviour
{
	public GameObject targe;
	private float mTotalTime;
	private float mStartTime;
	private bool m_isBig;
	private bool m_isSmall;
	private bool m_isFlicker;
	private bool m_isPlay;
	
	// Use this for initialization
	void Start ()
	{
		mTotalTime = 0.15f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (m_isPlay)
		{
			float time = Time.time - mStartTime;
			// Big only runs on a frame inside the first 0.15 seconds. If the first frame arrives
			// later, the grow step is skipped.
			if (time < mTotalTime && m_isBig)
			{
				m_isBig = false;
				Big();
				return;
			}
			// Thresholds are tested from latest to earliest. Each match returns, so at most one
			// step starts per frame.
			if (time > mTotalTime * 4)
			{
				m_isPlay = false;
				TweenAlpha t = targe.GetComponent<TweenAlpha>();
				if (t != null)
				{
					DestroyImmediate(t);
				}
				return;
			}
			else if (time > mTotalTime * 2 && m_isFlicker)
			{
				m_isFlicker = false;
				Flicker();
				return;
			}
			else if (time > mTotalTime && m_isSmall)
			{
				m_isSmall = false;
				Small();
				return;
			}
		}
	}

	public void Play()
	{
		mStartTime = Time.time;
		m_isPlay = true;
		m_isBig = true;
		m_isFlicker = true;
		m_isSmall = true;
	}

	void Big()
	{
		TweenScale t = targe.GetComponent<TweenScale>();
		// DestroyImmediate removes the old tween at once, so AddComponent leaves only one
		// TweenScale on targe.
		if (t != null)
		{
			DestroyImmediate(t);
		}
		
		t = targe.AddComponent<TweenScale>();
		t.duration = mTotalTime;
		t.from = new Vector3(24, 24, 1);
		t.to = new Vector3(48, 48, 1);
	}

	void Small()
	{
		TweenScale t = targe.GetComponent<TweenScale>();
		if (t != null)
		{
			DestroyImmediate(t);
		}
		
		t = targe.AddComponent<TweenScale>();
		t.duration = mTotalTime;
		t.from = new Vector3(48, 48, 1);
		t.to = new Vector3(24, 24, 1);
	}

	void Flicker()
	{
		TweenAlpha t = targe.GetComponent<TweenAlpha>();
		if (t != null)
		{
			DestroyImmediate(t);
		}
		
		t = targe.AddComponent<TweenAlpha>();
		t.duration = 0.3f;
		t.from = 0.5f;
		t.to = 1f;
		t.style = UITweener.Style.Loop;

	}
}
