/*
 * Gathers client events by id for one AI so conditions can query recent occurrences. registerEvent
 * subscribes at most once per id, onEventTrigger appends each event to that id's list, and
 * getEventData hands the list out. update empties the whole cache once a second has passed, and
 * destroy removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class AiEventManager
{
    private List<EventId> m_RegisterEvent = new List<EventId>();
    private Dictionary<EventId, List<EventBase>> m_EventCache = new Dictionary<EventId, List<EventBase>>();

    private float m_CurrentCacheTime = 0;
    public AiEventManager()
    {
        
    }
    public void update()
    {
        m_CurrentCacheTime += Time.deltaTime;
        // After the clear, getEventData returns false for every id until new events arrive.
        if (m_CurrentCacheTime >= 1)
        {
            m_CurrentCacheTime = 0;
            m_EventCache.Clear();
        }
    }
    public void registerEvent(EventId eve)
    {
        if (m_RegisterEvent.Contains(eve))
        {
            return;
        }
        ClientEvent.singleton().registerEvent(eve, new ClientEvent.EventDelegate(onEventTrigger));
        m_RegisterEvent.Add(eve);
    }
    public bool getEventData(EventId eveId, ref List<EventBase> data)
    {
        if (!m_EventCache.TryGetValue(eveId, out data))
        {
            return false;
        }
        return true;
    }
    public void destroy()
    {
        for (int i = 0; i != m_RegisterEvent.Count; ++i)
        {
            // A new delegate over the same instance method is passed, matching the one subscribed
            // in registerEvent.
            ClientEvent.singleton().unregisterEvent(m_RegisterEvent[i], new ClientEvent.EventDelegate(onEventTrigger));
        }
    }
    private void onEventTrigger(EventId eveId, EventBase data)
    {
        List<EventBase> events = null;
        if (m_EventCache.TryGetValue(eveId, out events))
        {

            events.Add(data);
        }
        else
        {
            events = new List<EventBase>();
            events.Add(data);
            m_EventCache.Add(eveId, events);
        }
    }
}
