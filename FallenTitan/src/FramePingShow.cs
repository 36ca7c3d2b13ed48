/*
 * Counts frames over roughly one second of accumulated frame time. It then writes the frame count
 * and the server latency to two labels and starts the next window.
 */
using FallenTitan;
using UnityEngine;

public class FramePingShow : MonoBehaviour
{
	private UILabel m_Frame;

	private UILabel m_Ping;

	private int m_FrameCount;

	private float m_TimeKeep;

	private void Start()
	{
		this.m_Frame = base.transform.Find("Frame").GetComponent<UILabel>();
		this.m_Ping = base.transform.Find("Ping").GetComponent<UILabel>();
	}

	private void Update()
	{
		this.m_TimeKeep += Time.deltaTime;
		this.m_FrameCount++;
		if ((double)this.m_TimeKeep >= 1.0)
		{
			if (this.m_Frame != null)
			{
				this.m_Frame.text = "帧率=" + this.m_FrameCount;
				this.m_FrameCount = 0;
			}
			if (this.m_Ping != null)
			{
				this.m_Ping.text = "延时=" + FTServerTimer.Instance().latency;
			}
			// The timer is reset to zero, so any time past one second is dropped from the next
			// window.
			this.m_TimeKeep = 0f;
		}
	}
}
