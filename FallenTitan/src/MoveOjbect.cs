/*
 * Holds plain data records for bag operations, such as a move between pack and grid positions,
 * stored items, hot keys and slot changes. Most are only public fields with empty constructors.
 * BagObject holds one stack's type, count and attributes. It finds its own slot by searching the
 * PlayerBagManager bag that matches CurBagType, and sorts by BattleScore from highest to lowest.
 */
using System;
using UnityEngine;

//移动object；
public class MoveOjbect
{
    /// <summary>
    /// A move is given as a source pack id and grid plus a target pack id and grid; the constructor
    /// starts all four at zero.
    /// </summary>
    public int m_SourcePackid;
    public int m_SourceGrid;
    public int m_TargetPackid;
    public int m_TargetGrid;

    public MoveOjbect()
    {
        m_SourcePackid = 0;
        m_SourceGrid = 0;
        m_TargetPackid = 0;
        m_TargetGrid = 0;

    }

   
}

//用于仓库时，存储item结构；
public class StorageObject
{
    public long m_gmid;
    public uint m_count;

    public StorageObject()
    {

    }
}

class HotKey
{
    public int keyposition;
    public int typeid;

    public HotKey()
    {

    }
}

public class ForExtraDetails
{
    public int roleid;
    public long gmid;
    public int typeid;

    public ForExtraDetails()
    {

    }
}

public class ChangeBag
{
    public int opera;
    public int packid;
    public uint grid;
    public long gmid;

    public ChangeBag()
    {

    }
}

public class ConsumChange
{
    public int pre_posi;
    public int cur_posi;
    public int type;
    public int pre_type;

    public ConsumChange()
    {

    }

}

public class Calcuate
{
    public int typeid;
    public long gmid;

    public Calcuate()
    {

    }
}

public class ShortCutGoods
{
    public int Id;
    public int typeid;
    public int GoodsCount;

    public ShortCutGoods()
    {

    }
}

public class AddPacktypeGoods
{
    public int count;
    public BagType addbagtype;

    public AddPacktypeGoods()
    {

    }
}


/// <summary>
/// The item data is private and is changed only through changeObject, the Count and ObjetType
/// setters, and addObject or delObject.
/// </summary>
public class BagObject : IComparable
{
    // 物品ID;
    private uint m_ObjectTypeID;
    // 物品数量;
    private uint m_ObjectCount;
	//装备gmid
	private long m_GMID;

	private int m_Bind;
    private int m_seal;

    private long m_Indate;

    private int m_equip_place;
    private int m_suit_property;

	private string m_number;

    public int BattleScore;//装备评分时，存储

    /// <summary>
    /// Passes everything to changeObject so all fields are set in one place.
    /// </summary>
    public BagObject(uint objecttype,uint count,long gmid ,int bind, int seal,long Indate,int place ,int suit,
        string m_num)
    {
        changeObject(objecttype, count, gmid, bind, seal,Indate, place, suit,m_num);
    }

	public BagType CurBagType
	{
		get;
		set;
	}

	public string getItsnumber
	{
		get{return m_number;}
	}

    public uint ObjetType
    {
        get{return m_ObjectTypeID;}
        set { m_ObjectTypeID = value; }
    }

    public int bind
    {
        get { return m_Bind; }
    }

    public int seal
    {
        get { return m_seal; }
    }

    public int GetEquipPlace
    {
        get { return m_equip_place; }
    }

    public int GetSuitProperty
    {
        get { return m_suit_property; }
    }

    public long GMID
    {
        get { return m_GMID; }
    }

    public long IndateTime
    {
        get { return m_Indate; }
    }
    public uint Count
    {
        get { return m_ObjectCount; }
        set { m_ObjectCount = value;}
    }
    /// <summary>
    /// Refuses a different type ID and leaves the count unchanged; otherwise adds to the stack.
    /// </summary>
    public bool addObject(uint objectType, uint count)
    {
        if (objectType != m_ObjectTypeID)
        {
            Helper.LogError("BagObject add object error .the objecttype  and gridobject typeis Not Equal");
            return false;
        }
        m_ObjectCount += count;
        return true;
    }

    /// <summary>
    /// Clamps at zero instead of wrapping the unsigned count; for example, removing 8 from 5 leaves
    /// 0. It always returns true.
    /// </summary>
    public bool delObject(uint count)
    {
        
        if (count >= m_ObjectCount)
        {
            m_ObjectCount = 0;
            return true;
        }

        m_ObjectCount -= count;
        return true;
    }

    public bool changeObject(uint objecttype, uint count, long gmid, int bind, int seal,long Indate, int place, int suit,
        string m_num)
    {
        m_ObjectCount = count;
        m_ObjectTypeID = objecttype;
        m_GMID = gmid;
        m_Bind = bind;
        m_seal = seal;
        m_Indate = Indate;
        m_equip_place = place;
        m_suit_property = suit;
		m_number = m_num;
        return true;
    }

    /// <summary>
    /// Matches by reference against each slot of the bag for CurBagType and returns that slot
    /// index, or -1. CurBagType must be set before calling.
    /// </summary>
    public int GetGrid()
    {
		Bag tempbag = PlayerBagManager.getInstance().getBagByType(CurBagType);
		
		for (int i = 0; i < tempbag.GridCount; i++)
		{
			BagObject tempbagobj = tempbag.BagObjects[i];
			
			if (tempbagobj == null)
				continue;
			
			if (tempbagobj != this)
				continue;
			
			return i;
		}
		
		return -1;

    }


    /// <summary>
    /// Compares the other object's score with this one, so sorting puts higher BattleScore first;
    /// for example, 80 comes before 50. A non-BagObject compares as equal.
    /// </summary>
    public int CompareTo(object obj)
    {

        int result = 0;
        if (obj is BagObject)
        {
            BagObject temp = obj as BagObject;

            result = temp.BattleScore.CompareTo(this.BattleScore);

            return result;

        }

        return result;

    }



}
