/*
 * Tracks which characters the weapon has touched and when, and reports as hit roles those touched
 * within the last 0.2 seconds. Contacts are recorded only while the judge is active, and start
 * clears them.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

class PhysicJudge : HitJudge
{
    class PhysicHitInfo
    {
        public Character ch;
        public float time;
        public PhysicHitInfo(Character c, float t)
        {
            ch = c;
            time = t;
        }
    }
    private List<PhysicHitInfo> m_HitRoles = new List<PhysicHitInfo>();
    /// <summary>
    /// Seconds a recorded contact stays eligible; a contact at 3.0 is returned for queries up to
    /// 3.2.
    /// </summary>
    private readonly float m_HitPrecision = 0.2f;
    public PhysicJudge(HitJudge.HitDelegate hitDelegate)
        : base(hitDelegate)
    {

    }
    public PhysicJudge(HitJudge.HitDelegate hitDel, PhysicJudge source)
        : base(hitDel, source)
    {
    }
    protected override void getHitRole(List<Character> chs)
    {
        if (!m_IsActive)
        {
            return;
        }
        foreach (PhysicHitInfo info in m_HitRoles)
        {
            float range = Math.Abs(Time.time - info.time);
            if (range <= m_HitPrecision)
            {
                chs.Add(info.ch);
            }
        }
    }
    public override void start()
    {
        base.start();
        m_HitRoles.Clear();
    }
    public void onPhysicCollide(Character toRole)
    {
        if (!m_IsActive)
        {
            return;
        }
        PhysicHitInfo info = m_HitRoles.Find((PhysicHitInfo info2) =>
            {
                return toRole == info2.ch;
            });
        // Repeated contacts with the same character refresh its time instead of adding a second
        // entry, so each character appears at most once.
        if (info != null)
        {
            info.time = Time.time;
        }
        else
        {
            info = new PhysicHitInfo(toRole, Time.time);
            m_HitRoles.Add(info);
        }
    }
}
