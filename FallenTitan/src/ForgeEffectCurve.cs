/*
 * Drives the fill of the fg sprite through three phases. It first follows normalCurver, then holds
 * and creeps upward, then plays a success or fail curve. InitData starts the normal phase.
 * ReturnSet switches to the end phase and restarts the clock. That phase finishes by showing a
 * cloned succeed or fail child, playing a sound and invoking endCallback. After that, Update does
 * nothing until InitData runs again. Both callbacks are invoked without a null check, so they must
 * be assigned before they fire.
 */
using UnityEngine;
using ZalveFen;

public class ForgeEffectCurve : MonoBehaviour
{

	public AnimationCurve normalCurver;
	public AnimationCurve successCurver;
	public AnimationCurve failCurver;

	private float mStartTime;
	private UISprite m_ui_fg;
	private AnimationCurve mCurver;
	private float mSendPackTime;
	private float mTotalTime;
	private bool m_isSend;
	private bool m_isUp;
	private float mJumpedHeight;
	private float mJumpHeight;
	private bool m_isEnd;
	private float mEndPlayTime;
	private bool isPlayEnd;
	private bool m_isSucceed;

	public delegate void SendPackCallback ();
	public SendPackCallback sendPackCallback;
	public delegate void EndCallback ();
	public EndCallback endCallback;
	// Use this for initialization
	void Start ()
	{
		m_ui_fg = this.transform.Find("fg").GetComponent<UISprite>();
		
		// The curve is sampled over a 3-second span, but only the first 2 seconds are played
		// before the hold phase.
		mSendPackTime = 2.0f;
		mTotalTime = 3.0f;
		mJumpHeight = 0.0001f;
		mEndPlayTime = 0.3f;
		InitData();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isPlayEnd)
		{
			return;
		}
		if (!m_isEnd)
		{
			float time = Time.time - mStartTime;
			// Past 2 seconds, sendPackCallback fires once, guarded by m_isSend. The fill then
			// stays at the curve value at 2/3 plus a rise of 0.0001 per frame. After 100 frames it
			// sits 0.01 above that value.
			if(time > mSendPackTime)
			{
				if (m_isSend)
				{
					m_isSend = false;
					sendPackCallback();
				}
				float mCurTime = mSendPackTime/mTotalTime;
				float valve = mCurver.Evaluate(mCurTime);
				m_isUp = !m_isUp;
				mJumpedHeight += mJumpHeight;
				m_ui_fg.fillAmount = valve + mJumpedHeight;
			}
			else
			{
				float mCurTime = time/mTotalTime;
				float valve = mCurver.Evaluate(mCurTime);
				m_ui_fg.fillAmount = valve;
			}
		}
		else
		{
			float time = Time.time - mStartTime;
			// The end phase samples the whole success or fail curve over 0.3 seconds, measured
			// from the ReturnSet call.
			if (time > mEndPlayTime)
			{
				if (m_isSucceed)
				{
					Transform m_light = this.transform.Find("guang");
					m_light.gameObject.SetActive(true);
					Transform m_new_one = this.transform.Find("succeed");
					GameObject m_new_new_one = MathOperation.Clone(m_new_one,"succeed_1");
					m_new_new_one.SetActive(true);
					StartCoroutine(AudioManager.singleton().playEff("uieffect/10107.mp3"));
				}
				else
				{
					Transform m_new_one = this.transform.Find("fail");
					GameObject m_new_new_one = MathOperation.Clone(m_new_one,"fail_1");
					m_new_new_one.SetActive(true);
	                StartCoroutine(AudioManager.singleton().playEff("uieffect/10108.mp3"));
				}
				// isPlayEnd is set after the callback, so a callback that calls InitData is
				// followed by isPlayEnd becoming true.
				endCallback();
				isPlayEnd = true;
				return;
			}
			else
			{
				float mCurTime = time/mEndPlayTime;
				float valve = mCurver.Evaluate(mCurTime);
				m_ui_fg.fillAmount = valve;
			}
		}
	}

	public void InitData()
	{
		mStartTime = Time.time;
		m_isSend = true;
		m_isEnd = false;
		mCurver = normalCurver;
		isPlayEnd = false;
		Transform m_light = this.transform.Find("guang");
		m_light.gameObject.SetActive(false);
	}

	public void ReturnSet(bool isSuccess)
	{
		m_isSucceed = isSuccess;
		mStartTime = Time.time;
		m_isEnd = true;
		if (isSuccess)
		{
			mCurver = successCurver;
		}
		else
		{
			mCurver = failCurver;
		}
	}
}
