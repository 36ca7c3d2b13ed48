/*
 * Routes game events to handler delegates through one shared instance that is created on first
 * use. registerEvent and unregisterEvent only queue a change, and update applies the queue in
 * order to a table keyed by event id. Each handler there can carry a list of characters it listens
 * for. sendEvent finds the event's character, first calls matching handlers still waiting in the
 * queue, then calls every registered handler whose filter accepts that character. Exceptions
 * thrown by handlers are logged, not passed on.
 */
using UnityEngine;
using System.Collections.Generic;


//事件绑定回调函数，目前网络数据使用，可以设置该函数为某个对象专用，通过sendEvent发过来的数据类型是EventBase,具体用途，请参考之后继承自EventBase的类型声明
class ClientEvent
{
    public delegate void EventDelegate(EventId eve, EventBase eveData);
    private class EventChangeBuff
    {
        public EventId eveId;
        public EventDelegate del;
        public Character ch;
        public int changeType; //0注册 , 1反注册

        public EventChangeBuff(EventId eid, EventDelegate d, Character c, int ct)
        {
            this.eveId = eid;
            this.del = d;
            this.ch = c;
            this.changeType = ct;
        }
    }
    /// <summary>
    /// Scratch list that sendEvent reuses for each call.
    /// </summary>
    private List<EventDelegate> m_TmpBuff = new List<EventDelegate>();

    /// <summary>
    /// Handlers per event id cast to int; update removes an id once its last handler is gone.
    /// </summary>
    private Dictionary<int, List<DelInfo>> m_Event = new Dictionary<int, List<DelInfo>>();
    private class DelInfo
    {
        public DelInfo(EventDelegate d, Character c)
        {
            del = d;
            if (c != null)
                chs.Add(c);
            // A delegate to a static method has no Target, so the declaring type's name is kept
            // for error messages.
            mTargetName = d.Target != null ? d.Target.ToString() : d.Method.DeclaringType.ToString();
        }
        public string mTargetName;
        public EventDelegate del;
        /// <summary>
        /// Characters this handler listens for; an empty list means every character.
        /// </summary>
        public List<Character> chs = new List<Character>();

        /// <summary>
        /// Merges a repeated registration of the same delegate. A null character clears the list,
        /// which widens it to all characters; any other character is added once. Returns true only
        /// when the list changed. Registering f with no character and then with A leaves the list
        /// holding only A.
        /// </summary>
        public bool addDeleateCh(Character ch)
        {
            if (ch == null)
            {
                if (chs.Count != 0)
                {
                    chs.Clear();
                    return true;
                }
                else
                {
                    return false;
                }
            }

            if (chs.Contains(ch))
            {
                return false;
            }

            chs.Add(ch);
            return true;
        }

        /// <summary>
        /// An empty filter accepts any character, null included; a non-empty filter rejects null.
        /// </summary>
        public bool sendAble(Character ch)
        {
            if (chs.Count == 0)
            {
                return true;
            }

            if (ch == null)
            {
                return false;
            }

            if (chs.Contains(ch))
            {
                return true;
            }

            return false;
        }
    }
    private List<EventChangeBuff> m_EventChangeBuff = new List<EventChangeBuff>();
    private ClientEvent()
    {
    }
    private static ClientEvent p_Singleton = null;
    public static ClientEvent singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new ClientEvent();
        }

        return p_Singleton;
    }
    //注册和取消注册事件是异步的(且不为线程同步)，也就是说只有下一次update的时候才实际调用
    public bool registerEvent(EventId eve, EventDelegate del)
    {
        return registerEvent(eve, del, null);
    }

    /// <summary>
    /// Always returns true, because the change is only queued and its result is never reported.
    /// </summary>
    public bool registerEvent(EventId eve, EventDelegate del, Character ch)
    {
        this.m_EventChangeBuff.Add(new EventChangeBuff(eve, del, ch, 0));
        return true;
    }
    /// <summary>
    /// A delegate already registered for this event (delegate equality compares target and method)
    /// has its character filter merged instead of gaining a second entry, so it runs once per send.
    /// </summary>
    private bool exeRegisterEvent(EventId eve, EventDelegate del, Character ch)
    {
        List<DelInfo> dels = null;
        if (m_Event.TryGetValue((int)eve, out dels))
        {
            foreach (DelInfo d in dels)
            {
                if (d.del == del)
                {
                    return d.addDeleateCh(ch);
                }
            }
            dels.Add(new DelInfo(del, ch));
        }
        else
        {
            dels = new List<DelInfo>();
            DelInfo di = new DelInfo(del, ch);
            dels.Add(di);
            m_Event.Add((int)eve, dels);
        }

        return true;

    }
    /// <summary>
    /// Queued changes apply in queue order, so registering and then unregistering the same handler
    /// leaves it removed.
    /// </summary>
    public void update()
    {
        if (m_EventChangeBuff.Count != 0)
        {
            foreach (EventChangeBuff ec in m_EventChangeBuff)
            {
                if (ec.changeType == 0)
                {
                    this.exeRegisterEvent(ec.eveId, ec.del, ec.ch);
                }
                else if (ec.changeType == 1)
                {
                    this.exeUnregisterEvent(ec.eveId, ec.del);
                }
            }
            m_EventChangeBuff.Clear();
        }
    }
    //注册和取消注册事件是异步的，也就是说只有下一次update的时候才起作用，但是目前没有锁的情况下，该函数不支持线程同步
    public bool unregisterEvent(EventId eve, EventDelegate del)
    {
        this.m_EventChangeBuff.Add(new EventChangeBuff(eve, del, null, 1));
        return true;
    }

    /// <summary>
    /// Removes the handler's whole entry whatever its character filter. The break right after
    /// Remove stops the enumeration over the changed list.
    /// </summary>
    private bool exeUnregisterEvent(EventId eve, EventDelegate del)
    {
        int ieve = (int)eve;
        List<DelInfo> dels = null;
        if (!m_Event.TryGetValue(ieve, out dels))
        {
            return false;
        }
        bool bFound = false;
        foreach (DelInfo d in dels)
        {
            if (d.del == del)
            {
                dels.Remove(d);
                bFound = true;
                break;
            }
        }
        if (!bFound)
        {
            return false;
        }
        if (dels.Count == 0)
        {
            m_Event.Remove(ieve);
        }

        return true;
    }
    public void sendEvent(EventId eve, EventBase eveData)
    {
        // With no event data, the local player is taken as the character; otherwise the data's ch
        // is used, which may be null.
        Character cc = null;
        if (eveData == null)
        {
            cc = FallenTitan.FTPlayerLocal.Instance();
        }
        else
        {
            cc = eveData.ch;
        }

        // Handlers still waiting for update receive this send if the event id matches and their
        // queued character is null or equal to the event's. Queued removals are not checked here.
        if (m_EventChangeBuff.Count != 0)
        {
            this.m_TmpBuff.Clear();
            IEnumerator<EventChangeBuff> iec = this.m_EventChangeBuff.GetEnumerator();

            for (int i = 0; i != this.m_EventChangeBuff.Count; ++i)
            {
                iec.MoveNext();
                EventChangeBuff ec = iec.Current;

                if (ec.eveId != eve)
                {
                    continue;
                }

                if (ec.changeType == 0)
                {
                    if (ec.ch == null || (cc == ec.ch))
                    {
                        if (ec.del.Target != null)
                        {
                            this.m_TmpBuff.Add(ec.del);
                        }
                    }
                }
            }
            if (m_TmpBuff.Count != 0)
            {
                // A subscriber may send an event in turn, which refills m_TmpBuff: call from a copy.
                EventDelegate[] dels = this.m_TmpBuff.ToArray();
                this.m_TmpBuff.Clear();
                for (int i = 0; i != dels.Length; ++i)
                {
                    EventDelegate del = dels[i];
                    del(eve, eveData);
                }
            }
        }

        List<DelInfo> deles;
        if (!m_Event.TryGetValue((int)eve, out deles))
        {
            return;
        }
        // Handlers can only queue removals, so this list does not change while the loop runs.
        for (int i = 0; i != deles.Count; ++i)
        {
            DelInfo de = (DelInfo)deles[i];
            // A delegate without a Target, as for a static method, is not called; it is logged and
            // queued for removal.
            if (de.del.Target != null)
            {
                bool bable = true;
                try
                {
                    bable = de.sendAble(cc);
                    if (bable)
                    {
                        de.del(eve, eveData);
                    }
                }
                catch
                {
                    {
                        // The error is logged with the handler's type, method and event id, and
                        // the remaining handlers still run.
                        string errorStr = "ClientEvent.sendEvent Error:" + de.del.Target.GetType().ToString()
                            + ",method name=" + de.del.Method
                            + " EventID:" + eve.ToString();
                        Helper.LogError(errorStr);
                    }
                }
            }
            else
            {
                string errorStr = "ClientEvent.sendEvent Error:" + de.mTargetName
                            + ",method name=" + de.del.Method
                            + " EventID:" + eve.ToString();
                Helper.LogError(errorStr);
                this.unregisterEvent(eve, de.del);
            }
        }
    }
}
