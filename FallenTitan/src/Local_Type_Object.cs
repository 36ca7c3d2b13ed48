/*
 * Caches item type definitions (Type_Object) by id, filling them from the type_object table of the
 * local game.db or, when a row is missing, from the server. A lazily created singleton registers a
 * handler for the dynamic type object reply in its constructor. GetObj checks the cache and then
 * the database. Its callback overload also queues callbacks per id in m_ObjRequest and sends a
 * request; AddForDynamic, run when the reply arrives, caches the result, runs the queued callbacks
 * and drops them. GetAllObject bulk-loads every row as an iterator that pauses periodically.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class Local_Type_Object {
    /// <summary>
    /// Callback that receives a resolved type object; queued per id while a server lookup is
    /// pending.
    /// </summary>
    public delegate void ObjectDele(Type_Object re);

    /// <summary>
    /// Cache of resolved definitions by id, created in the constructor and filled by GetObj,
    /// GetAllObject and AddForDynamic.
    /// </summary>
    private Dictionary<uint, Type_Object> typeObject;
    /// <summary>
    /// Callbacks waiting per type id for a server reply; AddForDynamic removes an id's list once
    /// its reply arrives.
    /// </summary>
    private Dictionary<uint, List<ObjectDele>> m_ObjRequest = new Dictionary<uint,List<ObjectDele>>();

    /// <summary>
    /// Private so instances come only from getInstance; the registration routes dynamic type object
    /// replies to ProcessDynamicObject.
    /// </summary>
    private Local_Type_Object() {
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN, ProcessDynamicObject);

        if (null == typeObject) {
            typeObject = new Dictionary<uint, Type_Object>();
        }
    }

    private static Local_Type_Object local_obj = null;
    public static Local_Type_Object getInstance() {
        if (local_obj == null) {
            local_obj = new Local_Type_Object();
        }
        return local_obj;
    }

    private void ProcessDynamicObject(FTGameClient client, GTNetPacket packet)
    {
        // A packet that deserializes to null is ignored, leaving any queued callbacks for that id
        // in place.
        GM_DynamicObject Param = FTGameClient.DeserializeProtoBuf<GM_DynamicObject>(packet);
        if (null == Param)
            return;

        AddForDynamic(Param);
    }

    /// <summary>
    /// A database hit is cached only when the row's id equals the requested id; a mismatched row is
    /// returned but not cached. If neither the cache nor the database has the id, null is returned
    /// and no server request is made.
    /// </summary>
    public Type_Object GetObj(uint id) {
        Type_Object obj = null;
        if (typeObject.ContainsKey(id)) {
            obj = typeObject[id];
        } else {
            obj = GetObj_(id);
        
            if (null != obj && id == obj.m_id)
                typeObject.Add(obj.m_id, obj);
        }

        return obj;
    }

    /// <summary>
    /// Same lookup as GetObj(id), but on a miss dele is queued under id and the server is asked, so
    /// the callback runs later from AddForDynamic while this call returns what GetObj_ produced,
    /// usually null.
    /// </summary>
    public Type_Object GetObj(uint id, ObjectDele dele) {
        Type_Object obj = null;
        if (typeObject.ContainsKey(id))
        {
            obj = typeObject[id];

            // On a cache hit the callback runs synchronously, before this method returns.
            if (null != dele)
                dele(obj);

            return obj;
        }

        obj = GetObj_(id);
        if (null != obj && id == obj.m_id)
        {
            typeObject.Add(obj.m_id, obj);

            if (null != dele)
                dele(obj);
        }
        else
        {
            if(null == m_ObjRequest)
            {
                m_ObjRequest = new Dictionary<uint,List<ObjectDele>>();
                if(null != dele)
                {
                    List<ObjectDele> objReqDeleList = new List<ObjectDele>();
                    objReqDeleList.Add(dele);
                    m_ObjRequest.Add(id, objReqDeleList);
                }
            }
            else if (m_ObjRequest.ContainsKey(id))
            {
                List<ObjectDele> objReqDeleList = null;
                if (null != dele && m_ObjRequest.TryGetValue(id, out objReqDeleList))
                {
                    if(null != objReqDeleList)
                        objReqDeleList.Add(dele);
                }
            }
            else
            {
                // A null dele creates no queue entry, but the request below is still sent.
                if(null != dele)
                {
                    List<ObjectDele> objReqDeleList = new List<ObjectDele>();
                    objReqDeleList.Add(dele);
                    m_ObjRequest.Add(id, objReqDeleList);
                }
            }
            // Sent on every miss, even when a request for this id is already pending.
            SendDynamic(id);
        }

        return obj;
    }

    void SendDynamic(uint typeid)
    {
        // The uint id is cast to int, so an id above int.MaxValue such as 3000000000 is sent as
        // -1294967296.
        GM_DynamicObjectTypeId param = new GM_DynamicObjectTypeId();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        param.type_id = (int)typeid;
        client.SendProtoBuf(5450, param);
    }

    /// <summary>
    /// Opens game.db on each call and reads one row by id; returns null when the open fails, the
    /// query fails or no row is read.
    /// </summary>
    private Type_Object GetObj_(uint id) {
        LocalConifg Local = LocalConifg.getInstance();
        bool _is = Local.open("game.db");
        if (!_is) {
            Helper.LogError("open local game.db failed");
            return null;
        }

        localItem item = null;
        // id is a uint, so the concatenated query contains only digits.
        string sql = "select * from type_object where id = " + id.ToString();
        _is = Local.getLocalItem(sql, out item);
        if (_is) {
            bool b = item.read();
            if (b) {
                // Fewer columns are read than in GetAllObject: usedtime, cdtime, validtime,
                // canshop and innoclock keep their Type_Object defaults here.
                Type_Object obj = new Type_Object();
                obj.m_id = (uint)item.getByColumnName("id", 0);
                obj.m_name = item.getByColumnName("name", "");
                obj.m_usedlevel = item.getByColumnName("usedlevel", 0);
                obj.m_actobject = item.getByColumnName("actobject", 0);
                obj.m_objecticon = item.getByColumnName("objecticon", "");
                obj.m_kind = item.getByColumnName("kind", 0);
                obj.m_subkind = item.getByColumnName("subkind", 0);
                obj.m_color = item.getByColumnName("color", 0);
                obj.m_weight = item.getByColumnName("weight", 0);
                obj.m_stacklimit = item.getByColumnName("stacklimit", 0);
                obj.m_baglimit = item.getByColumnName("baglimit", 0);
                obj.m_picktype = item.getByColumnName("picktype", 0);
                obj.m_gettype = item.getByColumnName("gettype", 0);
                obj.m_buygold = item.getByColumnName("buygold", 0);
                obj.m_sellgold = item.getByColumnName("sellgold", 0);
                obj.m_useremark = item.getByColumnName("useremark", "");
                obj.m_candecompose = item.getByColumnName("candecompose", 0);
                obj.m_describe = item.getByColumnName("describe", "");
                item.close();

                return obj;
            }
        }

        return null;
    }
    /// <summary>
    /// Returns at once if the cache holds any entry, so a cache partly filled by GetObj also skips
    /// the bulk load; each yield return 0 hands control back when it is driven as a Unity
    /// coroutine.
    /// </summary>
    public IEnumerator GetAllObject() {
        if (typeObject.Count > 0) { 
            //already gets
            yield break;
        }
        LocalConifg Local = LocalConifg.getInstance();
        bool _is = Local.open("game.db");
        if (!_is) {
            Helper.LogError("open local db failed");
            yield break;
        }

        Helper.LogError("open local db success");

        localItem item = null;

        string sql = "select * from type_object";
        _is = Local.getLocalItem(sql, out item);
        {
            yield return 0;
        }

        // Clearing before the loop drops entries cached earlier; one cached during the
        // loop's pauses is replaced by its row.
        typeObject.Clear();

        // Ends when the query failed, item is null or the rows run out.
        while (_is && null != item && item.read()) {
            Type_Object obj = new Type_Object();
            obj.m_id = (uint)item.getByColumnName("id", 0);
            obj.m_name = item.getByColumnName("name", "");
            obj.m_usedlevel = item.getByColumnName("usedlevel", 0);
            obj.m_actobject = item.getByColumnName("actobject", 0);
            obj.m_usedtime = item.getByColumnName("usedtime", 0);
            obj.m_objecticon = item.getByColumnName("objecticon", "");
            obj.m_kind = item.getByColumnName("kind", 0);
            obj.m_subkind = item.getByColumnName("subkind", 0);
            obj.m_color = item.getByColumnName("color", 0);
            obj.m_weight = item.getByColumnName("weight", 0);
            obj.m_stacklimit = item.getByColumnName("stacklimit", 0);
            obj.m_baglimit = item.getByColumnName("baglimit", 0);
            obj.m_picktype = item.getByColumnName("picktype", 0);
            obj.m_gettype = item.getByColumnName("gettype", 0);
            obj.m_cdtime = item.getByColumnName("cdtime", 0);
            obj.m_buygold = item.getByColumnName("buygold", 0);
            obj.m_sellgold = item.getByColumnName("sellgold", 0);
            // validtime is read as a string, matching the string form AddForDynamic stores.
            obj.m_validtime = item.getByColumnName("validtime", "");
            obj.m_canshop = item.getByColumnName("canshop", 0);
            obj.m_candecompose = item.getByColumnName("candecompose", 0);
            obj.m_innoclock = item.getByColumnName("innoclock", 0);
            obj.m_describe = item.getByColumnName("describe", "");
            // The indexer lets a repeated id overwrite the earlier row instead of throwing as Add
            // would.
            typeObject[obj.m_id] = obj;

            // Pauses when the cache size reaches a multiple of 100, for example after 100 and 200
            // entries; a duplicate id leaves Count unchanged and can pause again at the same size.
            if (typeObject.Count % 100 == 0) {
                yield return 0;
            }
        }

        item.close();
        Helper.Log("TypeObject num:" + typeObject.Count);
    }

    /// <summary>
    /// If the id is already cached, the cached object goes to the callbacks and the message's
    /// content is discarded; otherwise a new object is built from the message and cached.
    /// </summary>
    public void AddForDynamic(GM_DynamicObject dynamic)
    {
        List<Local_Type_Object.ObjectDele> objReqDeleList = null;
        // This fresh object is replaced by the cached one when the id is already present.
        Type_Object obj = new Type_Object();
        if (typeObject.ContainsKey((uint)dynamic.m_TypeID))
        {
            obj = typeObject[(uint)dynamic.m_TypeID];
        }
        else
        {
            obj.m_id = (uint)dynamic.m_TypeID;
            obj.m_name = dynamic.m_Name;
            obj.m_usedlevel = dynamic.m_UsedLevel;
            obj.m_actobject = dynamic.m_ActObject;
            obj.m_objecticon = dynamic.m_Icon;
            obj.m_kind = dynamic.m_Kind;
            obj.m_subkind = dynamic.m_SubKind;
            obj.m_color = dynamic.m_Color;
            obj.m_weight = dynamic.m_Weight;
            obj.m_stacklimit = dynamic.m_StackLimit;
            obj.m_baglimit = dynamic.m_BagLimit;
            obj.m_picktype = dynamic.m_PickType;
            obj.m_gettype = dynamic.m_GetType;
            obj.m_buygold = dynamic.m_BuyGold;
            obj.m_sellgold = dynamic.m_SellGold;
            obj.m_validtime = dynamic.m_ValidTime.ToString();
            obj.m_candecompose = dynamic.m_CanDecompose;
            obj.m_describe = dynamic.m_Describe;
            // Add cannot collide here because the id was just checked as absent.
            typeObject.Add(obj.m_id, obj);
        }

        if(null != m_ObjRequest && m_ObjRequest.ContainsKey((uint)dynamic.m_TypeID))
        {
            m_ObjRequest.TryGetValue((uint)dynamic.m_TypeID, out objReqDeleList);
            // Callbacks run in the order they were queued.
            for(int i=0; i<objReqDeleList.Count; i++)
            {
                // Skips null callbacks, callbacks with no Target (static methods) and those whose
                // Target's ToString returns "null".
                if(null != objReqDeleList[i] && null != objReqDeleList[i].Target && "null" != objReqDeleList[i].Target.ToString())
                {
					objReqDeleList[i](obj);
                }
            }
        }

        // The id's queue is removed whether or not any callback ran, so later misses start a new
        // queue.
        if(m_ObjRequest.ContainsKey((uint)dynamic.m_TypeID))
        {
            m_ObjRequest.Remove((uint)dynamic.m_TypeID);
        }
    }
}
