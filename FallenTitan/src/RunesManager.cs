/*
 * Listens for server notifications that runes or dropped items appear or vanish, and keeps the
 * matching scene objects in two dictionaries keyed by the server's gmid. The handlers are
 * registered in Start and unregistered in OnDestroy, so messages only reach this component while
 * it is alive. Add handlers build the object through the type's own factory under this transform;
 * remove handlers destroy it. On destruction every object still tracked is destroyed and both maps
 * are emptied.
 */
using UnityEngine;
using System.Collections.Generic;

/*
 * 符文管理类
 */
class RunesManager : MonoBehaviour
{
    ////////////////////////////////////
    //成员变量
    Dictionary<int, Runes> m_Runes = new Dictionary<int, Runes>();

    /// <summary>
    /// Dropped items currently in the scene, keyed by gmid, filled and emptied the same way as the
    /// rune map.
    /// </summary>
    Dictionary<int, Stuff> m_Stuff = new Dictionary<int, Stuff>();

    ////////////////////////////////////
    //成员方法
    void Start()
    {
        // Rune appear and disappear messages both carry a GM_Runes payload; item drop and
        // disappear both carry GM_XmlItemsDrop.
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ADD_RUNES, new OnRecvMessageDelegate(addRunes));
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_RUNES_DISAPPEARE, new OnRecvMessageDelegate(removeRunes));

        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ITEMS_DROP, new OnRecvMessageDelegate(addStuff));
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ITEMS_DISAPPEARE, new OnRecvMessageDelegate(removeStuff));
    }

    void addRunes(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_Runes msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Runes>(packet);
        // A second add for a gmid already tracked is logged and ignored, so the existing object
        // stays and no duplicate is created.
        if (m_Runes.ContainsKey(msg.gmid))
        {
            Debug.LogError("add runes error!same runes gmid:" + msg.gmid);
            return;
        }

        // The new rune is parented to this manager's transform, at the world position sent in the
        // message.
        Runes r = Runes.createRunes(msg.gmid, msg.typeId, new Vector3(msg.posX, msg.posY, msg.posZ), transform);
        // If the factory returns null, nothing is recorded, so a later remove for this gmid takes
        // the not-exist branch.
        if (r != null)
        {
            m_Runes.Add(msg.gmid, r);
        }
    }

    void removeRunes(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_Runes msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Runes>(packet);

        Runes r = null;
        // An unknown gmid is only logged; execution goes on so the Remove below still runs.
        if (!m_Runes.TryGetValue(msg.gmid, out r))
        {
            Debug.LogError("remove runes error!runes not exist,gmid=" + msg.gmid);
        }

        if (r != null)
        {
            Destroy(r.gameObject);
        }

        //无论符文有没有存在直接从管理类中删除,防止出现越删越多的情况
        m_Runes.Remove(msg.gmid);
    }

    /// <summary>
    /// Unregisters with delegates built from the same methods as in Start, then destroys every
    /// tracked object.
    /// </summary>
    void OnDestroy()
    {
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_ADD_RUNES, new OnRecvMessageDelegate(addRunes));
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_RUNES_DISAPPEARE, new OnRecvMessageDelegate(removeRunes));

        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_ITEMS_DROP, new OnRecvMessageDelegate(addStuff));
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_ITEMS_DISAPPEARE, new OnRecvMessageDelegate(removeStuff));

        Dictionary<int, Runes>.ValueCollection.Enumerator e = m_Runes.Values.GetEnumerator();
        // Steps the enumerator once per entry by count rather than with foreach; Destroy does not
        // change the dictionary, so the count stays fixed through the loop.
        for (int i = 0; i != m_Runes.Count; ++i)
        {
            e.MoveNext();
            Runes r = e.Current;
            Destroy(r.gameObject);
        }

        // Clearing after the loop drops references to objects whose destruction Unity has already
        // scheduled.
        m_Runes.Clear();

        Dictionary<int, Stuff>.ValueCollection.Enumerator e1 = m_Stuff.Values.GetEnumerator();
        for (int i = 0; i != m_Stuff.Count; ++i)
        {
            e1.MoveNext();
            Stuff r = e1.Current;
            Destroy(r.gameObject);
        }

        m_Stuff.Clear();
    }

    void addStuff(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_XmlItemsDrop msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_XmlItemsDrop>(packet);
        // Same duplicate rule as runes: a repeated gmid is logged and the drop is skipped.
        if (m_Stuff.ContainsKey(msg.gmid))
        {
            Debug.LogError("add stuff error!same stuff gmid:" + msg.gmid);
            return;
        }

        // Unlike runes, the item factory also gets the stack count from the message.
        Stuff r = Stuff.createStuff(msg.gmid, msg.typeId,msg.number, new Vector3(msg.posX, msg.posY, msg.posZ), transform);
        if (r != null)
        {
            m_Stuff.Add(msg.gmid, r);
        }
    }

    void removeStuff(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_XmlItemsDrop msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_XmlItemsDrop>(packet);

        Stuff r = null;
        // A missing gmid is logged, but the entry is still removed below, the same as for runes.
        if (!m_Stuff.TryGetValue(msg.gmid, out r))
        {
            Debug.LogError("remove stuff error!runes not exist,gmid=" + msg.gmid);
        }

        if (r != null)
        {
            Destroy(r.gameObject);
        }

        //无论符文有没有存在直接从管理类中删除,防止出现越删越多的情况
        m_Stuff.Remove(msg.gmid);
    }

}
