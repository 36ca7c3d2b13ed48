/*
 * Holds the client-side shop data types. ReCord and FlashShopObject are plain holders for a score
 * record and for a range request on one kind. ShopObject copies one server shop entry and adds the
 * item's name, description, icon and color from the local type table. ShopKind forms a tree of
 * kinds, each kind with its own item list. ShopModle keeps a root ShopKind and files incoming
 * items into the kind that matches their kindid.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using System;
public class ReCord
{
    public uint m_scoreval;
    public uint m_objectid;
    public string m_time;
    public ReCord(GM_ShopScoreRecord cord)
    {
        m_scoreval = cord.scoreval;
        m_objectid = cord.objectid;
        m_time = cord.time;
    }
}

/// <summary>
/// Range request used by ShopModle.flashKind; m_endindex minus m_startindex gives the number of
/// items to ask for.
/// </summary>
public class FlashShopObject
{
    public int m_kindid;
    public int m_startindex;
    public int m_endindex;
    public FlashShopObject( int kindid, int startindex , int endindex )
    {
        m_kindid = kindid;
        m_startindex = startindex;
        m_endindex = endindex;
    }
}

public class ShopObject
{
    public uint m_id;
    public uint m_itemtypeid;
    public int m_prof;
    public uint m_price;
    public bool m_ishot;
    public bool m_isuserCore;
    public uint m_hotprice;
    public int m_mount;
    public int m_globalmount;
    public uint m_limit;
    public int m_kindid;
    public uint m_buylimit;
    public uint m_parentKindeid;
    public int m_deadtime;
    public string m_name;
    public string m_descripte;
    public string m_iconcurl;

    public string goodsName;
    public string m_describe;
    public string m_objecticon;
    public string s_color;

    /// <summary>
    /// Time.time at construction.
    /// </summary>
    public float time;
    public bool m_isreduce;
    public string m_cornericon;
    public uint m_scoreprise;
	public List<GM_FashionPrise> m_fashionprise;
	public List<int> m_suititems;
    public int m_type;
    public int m_isbinding;
    public int m_lefttime;
    public int m_roundtime;

    public ShopObject(GM_Shop gmobj )
    {
        time = Time.time;

        m_id = gmobj.id;
        m_itemtypeid = gmobj.itemtypeid;
        m_prof = gmobj.proffessionid;
        m_price = gmobj.prise;
        m_ishot = gmobj.ishot;
        m_isuserCore = gmobj.isusescore;
        m_hotprice = gmobj.hotprise;
        m_mount = gmobj.mount;
        m_globalmount = gmobj.globalmount;
        // m_limit and m_buylimit both take the server's buylimit value.
        m_limit = gmobj.buylimit;
        m_kindid = gmobj.kindid;
        m_parentKindeid = gmobj.fatherID;
        m_name = gmobj.name;
        m_deadtime = gmobj.deadtime;
        m_descripte = gmobj.descripte;
        m_iconcurl = gmobj.iconurl;
        m_isreduce = gmobj.isreduce;
        m_cornericon = gmobj.cornericon;
        m_scoreprise = gmobj.scoreprise;
        m_fashionprise = gmobj.fashion;
        m_suititems = gmobj.suititems;
        m_type = gmobj.type;
        m_isbinding = gmobj.isbinding;
        m_lefttime = gmobj.lefttime;
        m_roundtime = gmobj.roundtime;   
        m_buylimit = gmobj.buylimit;

        Local_Type_Object objTypeInfo = Local_Type_Object.getInstance();

        // When the type id is not in the local table, goodsName, m_describe, m_objecticon and
        // s_color stay null.
        Type_Object TypeObj = objTypeInfo.GetObj(m_itemtypeid);
        if (TypeObj != null)
        {
            goodsName = TypeObj.m_name;
            m_describe = TypeObj.m_describe;
            m_objecticon = TypeObj.m_objecticon;
            s_color = TypeObj.s_color;
        }
    }
}
/// <summary>
/// One node of the kind tree. A node holds its child kinds and the shop items filed directly under
/// it; lookups search the node itself, then its children depth-first.
/// </summary>
public class ShopKind
{
    public string m_Name;
    public int m_KindID;
    public int m_ParentId;
    public int m_count;
    List<ShopKind> m_Childs;
    List<ShopObject> m_ShopObjects;
    public ShopKind(string name, int Kindid, int ParentID, int count)
    {
        m_Name = name;
        m_KindID = Kindid;
        m_ParentId = ParentID;
        m_count = count;
        m_Childs = new List<ShopKind>();
        m_ShopObjects = new List<ShopObject>();
    }
 
    /// <summary>
    /// Removes only the child kinds; items stored on this node's own list stay.
    /// </summary>
    public void clear()
    {
        m_Childs.Clear();
    }
    
    public int GetChildCount()
    {
        return m_Childs.Count;
    }
    public ShopKind getChildByIndex(int index)
    {
        // Returns null for an index past the end.
        if (index >= m_Childs.Count)
            return null;
        return m_Childs[index];
    }

    /// <summary>
    /// Adds the kind under this node when ParentID is -1 or matches this node's id; otherwise it
    /// tries each child in turn, depth-first, and stops at the first subtree that accepts it.
    /// Returns false when no node in the subtree has that id.
    /// </summary>
    public bool addShopKind(string name, int Kindid, int ParentID, int count)
    {
        if (ParentID == -1 || ParentID == m_KindID)
        {
            ShopKind newKind = new ShopKind(name, Kindid, ParentID, count);
            m_Childs.Add(newKind);
            return true;
        }
        else
        {
            foreach (ShopKind kind in m_Childs)
            {
                if (kind.addShopKind(name, Kindid, ParentID, count))
                    return true;
            }

        }
        return false;
    }
    /// <summary>
    /// Returns the first node with a matching id, searching this node and then each child's subtree
    /// in order; null when none matches.
    /// </summary>
    public ShopKind getShopKindByID(int kindid)
    {
        if (m_KindID == kindid)
            return this;
        else
        {
            foreach (ShopKind kind in m_Childs)
            {
                if (kind == null)
                    continue;
               ShopKind shopKind = kind.getShopKindByID(kindid);
               if (shopKind != null)
                   return shopKind;
            }

        }
        return null;
    }
    /// <summary>
    /// Appends to the end of the list; index does not affect the position.
    /// </summary>
    public void _addShopObj(uint index ,ShopObject obj)
    {
        m_ShopObjects.Add(obj);
    }
    /// <summary>
    /// Unlike addShopObject, this adds the item even when one with the same id is already listed.
    /// </summary>
    public bool pushBackShopObject(ShopObject shopObj)
    {
        if (shopObj == null)
            return false;
        ShopKind kind = getShopKindByID(shopObj.m_kindid);
        if (kind == null)
            return false;
        kind.m_ShopObjects.Add(shopObj);
        return true;
    }
    /// <summary>
    /// Files the item under the kind matching its m_kindid. A new id is appended. An existing id in
    /// kind 1013 only takes the new stock counts, and in other kinds the cached object is kept.
    /// Returns true for any non-null item, even when no kind matched.
    /// </summary>
    public bool addShopObject(uint index, ShopObject shopObj)
    {
        if (shopObj == null)
            return false;
        ShopKind shopKind = getShopKindByID(shopObj.m_kindid); 
        if (shopKind != null)
        {
            ShopObject temobj = shopKind.getShopObjectById((int)shopObj.m_id);
            if (temobj == null)
            {
                shopKind._addShopObj(index, shopObj);
            }
            else if (temobj.m_kindid == 1013)
            {
                temobj.m_globalmount = shopObj.m_globalmount;
                temobj.m_mount = shopObj.m_mount;
            }
        }
        return true;
    }

    public int getShopObjectCount()
    {
        return m_ShopObjects.Count;
    }
    public ShopObject getShopObjectByIndex(int index)
    {
        if (index < 0 || index >= m_ShopObjects.Count)
            return null;
        return m_ShopObjects[index];
    }
    /// <summary>
    /// Matches on m_id, the same test as getShopObjectById.
    /// </summary>
    public ShopObject getShopObjectByShopId(int Id)
    {
        foreach (ShopObject iterator in m_ShopObjects)
        {
            if ((int)iterator.m_id == Id)
                return iterator;
        }
        return null;
    }
    /// <summary>
    /// Matches on the item type id; UI_Shop uses it to find a suit from a button's type id.
    /// </summary>
    public ShopObject getShopObjectByTypeId(int Id)
    {
        foreach (ShopObject iterator in m_ShopObjects)
        {
            if ((int)iterator.m_itemtypeid == Id)
                return iterator;
        }
        return null;
    }
    public ShopObject getShopObjectById(int Id)
    {
        foreach (ShopObject iterator in m_ShopObjects)
        {
            if ((int)iterator.m_id == Id)
                return iterator;
        }
        return null;
    }
    /// <summary>
    /// Removes only the first item with that id and reports whether one was found.
    /// </summary>
    public bool removeShopById(uint Id)
    {
        for (int index = 0; index < m_ShopObjects.Count; index++)
        {
            ShopObject shopobj = m_ShopObjects[index];
            if (shopobj.m_id == Id)
            {
                m_ShopObjects.RemoveRange(index, 1);
                return true;
            }
        }
        return false;
    }
}
