/*
 * Drives a monster's three-layer health bar. The "top" child's x scale jumps straight to the
 * current HP, while the "mid" child lags behind and drains down to match it each frame. setOwner
 * must run before Start, because Start reads the monster and subscribes to its HpChange event;
 * OnDestroy unsubscribes. registerChangeEnd lets a caller wait until the drain finishes.
 */
using UnityEngine;
using FallenTitan;


public class BoxBloodShow : MonoBehaviour {
	public delegate void ChangeEndDel();

	enum BloodType {
		buttom, // 最底层的布景
		mid, // 中层的 显示的是滴滴掉的那部分
		top, // 最上层的  显示当前的血量
	}

	private BoxBloodShow.ChangeEndDel m_ChangeEndDel;
	private NoObstacleMonster m_Monster;
	private float m_Length;
    private bool m_IsChange;
	private Transform m_Top;
	private Transform m_Mid;
	private readonly float m_ChangeSpeed = 50f;

	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent (EventId.HpChange, this.onHpChange);
	}

	void Start () {
        m_Length = 76;
		ClientEvent.singleton().registerEvent(EventId.HpChange, this.onHpChange, m_Monster);
		// The ratio is clamped above at 1 but not below; for example, 50 HP of 200 gives 0.25, so
		// both bars start 0.25 × 76 = 19 units wide.
		float ratio = ((float)m_Monster.hp/(float)m_Monster.getAttri(FightAttribute.enHP));
		if(ratio > 1){ratio = 1;}
		float length = ratio * m_Length;
		m_Top = this.transform.Find ("top");
		m_Mid = this.transform.Find ("mid");
		//y 不用设置
		if (length == 0){length = 0.00001f;}
		m_Top.localScale = new Vector3 (length, m_Top.localScale.y, m_Top.localScale.z);
		m_Mid.localScale = new Vector3 (length, m_Mid.localScale.y, m_Mid.localScale.z);
	}
	
	void Update () {
		if (!m_IsChange){return;}
		// Mid shrinks 50 units per second, about 0.83 per frame at 60 fps. If HP rose and top is
		// now wider, this value is already below top's width, and mid snaps to it.
		float targetChangeLen = m_Mid.localScale.x - (Time.deltaTime * m_ChangeSpeed);
        if (targetChangeLen <= m_Top.localScale.x)
        {
            targetChangeLen = m_Top.localScale.x;
            // 现在开始 top就不会变了，那么我就
            if (this.m_ChangeEndDel != null && this.m_ChangeEndDel.Target != null && this.m_ChangeEndDel.Target.ToString() != "null")
            {
                this.m_ChangeEndDel();
            }
            m_IsChange = false;
        }
		m_Mid.localScale = new Vector3 (targetChangeLen, m_Mid.localScale.y, m_Mid.localScale.z);
	}

	/// <summary>
	/// Drops any earlier pending callback. The new one runs at once when no drain is in progress;
	/// otherwise it is kept for Update to call.
	/// </summary>
	public void registerChangeEnd(BoxBloodShow.ChangeEndDel del)
	{
		this.m_ChangeEndDel = null;
		if (!m_IsChange)
		{
			del ();
		}
		else
		{
			this.m_ChangeEndDel = del;
		}
	}
	
	public void setOwner(NoObstacleMonster owner)
	{
		this.m_Monster = owner;
	}	
	
	private void onHpChange(EventId eveId, EventBase eveData)
	{
		float ratio = ((float)m_Monster.hp/(float)m_Monster.getAttri(FightAttribute.enHP));
		if(ratio > 1){ratio = 1;}
		float length = ratio * m_Length;
		if (length == 0){length = 0.00001f;}
		// Top takes the new width immediately; setting the flag lets Update drain mid toward it.
		m_Top.localScale = new Vector3 (length, m_Top.localScale.y, m_Top.localScale.z);
		m_IsChange = true;
	}
}
