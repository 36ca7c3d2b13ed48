/*
 * Keeps, for each callback delegate, an interval and the next game time it is due, inside one
 * lazily created shared instance.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 更新发送器
 */
class UpdateSender
{
    public delegate void UpdateDel();

    private class DelInfo
    {
        /// <summary>
        /// Absolute due time on the Time.time clock, set to the registration time plus space.
        /// </summary>
        public float nextTime = 0;
        public float space = 0;
    }

    private Dictionary<UpdateDel, DelInfo> m_UpdateData = new Dictionary<UpdateDel, DelInfo>();

    public UpdateSender() { }

    static UpdateSender p_Singleton = null;
    static public UpdateSender singleton() 
    {
        if (p_Singleton == null)
        {
            p_Singleton = new UpdateSender();
        }

        return p_Singleton;
    }

    void update()
    {

    }

    public bool registerUpdate(UpdateDel del, float spaceTime)
    {
        DelInfo di = null;
        // Delegates compare equal by target and method, so registering the same method again finds
        // its existing entry instead of adding one.
        if (m_UpdateData.TryGetValue(del, out di))
        {
            // The same interval keeps the old due time; for example, registering with 2 at time 10
            // and again with 2 at time 11 leaves it due at 12.
            if (di.space != spaceTime)
            {
                di.space = spaceTime;
                di.nextTime = UnityEngine.Time.time + spaceTime;
            }
        }
        else
        {
            di = new DelInfo();
            di.space = spaceTime;
            di.nextTime = UnityEngine.Time.time + spaceTime;
            m_UpdateData.Add(del, di);
        }
        return true;
    }
}
