using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the hit checks a skill runs while it is active. Each update asks the subclass for the
/// characters it touches and hands each one to the delegate, at most hitCount times per activation
/// and no sooner than hitSpace seconds after the last hit on that character.
/// </summary>
public abstract class HitJudge
{
    public delegate void HitDelegate(Character ch);

    class HitRecord
    {
        public int count;
        public float time;
    }

    protected HitDelegate m_HitDelegate = null;
    protected bool m_IsActive = false;
    protected float m_HitSpace = 0.12f;
    protected int m_HitCount = 1;
    private Dictionary<Character, HitRecord> m_HitRecords = new Dictionary<Character, HitRecord>();

    public HitJudge(HitDelegate hitDelegate)
    {
        m_HitDelegate = hitDelegate;
    }

    public HitJudge(HitDelegate hitDelegate, HitJudge source)
    {
        m_HitDelegate = hitDelegate;
        m_HitSpace = source.m_HitSpace;
        m_HitCount = source.m_HitCount;
    }

    public void setHitSpace(float hitSpace)
    {
        m_HitSpace = hitSpace;
    }

    public void setHitCount(int hitCount)
    {
        m_HitCount = hitCount;
    }

    protected abstract void getHitRole(List<Character> chs);

    public virtual void start()
    {
        m_IsActive = true;
        m_HitRecords.Clear();
    }

    public virtual void stop()
    {
        m_IsActive = false;
    }

    public virtual void update()
    {
        if (!m_IsActive)
        {
            return;
        }

        List<Character> chs = new List<Character>();
        getHitRole(chs);
        foreach (Character ch in chs)
        {
            HitRecord record;
            if (!m_HitRecords.TryGetValue(ch, out record))
            {
                record = new HitRecord();
                m_HitRecords.Add(ch, record);
            }
            else if (record.count >= m_HitCount || Time.time - record.time < m_HitSpace)
            {
                continue;
            }
            record.count++;
            record.time = Time.time;
            if (m_HitDelegate != null)
            {
                m_HitDelegate(ch);
            }
        }
    }
}
