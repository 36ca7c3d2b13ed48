/*
 * Keeps one bag as a list of grid slots, each holding a BagObject or null for an empty grid. The
 * constructor opens the local game database and sizes the slots. init then rebuilds the slots from
 * a server package, and changeGrid applies later updates to one grid at a time. Both paths look up
 * the equip place and suit id in the local database for wearable items and give each object a
 * six-digit sort key made from the pack id and the grid index. Total_goods goes up when a null
 * slot is filled and down when changeGrid empties one; the other methods scan the slots by type
 * id, subkind, GMID or index.
 */
using System.Collections.Generic;

class Bag
{
    /// <summary>
    /// Type this bag was built for; init rejects any package whose pack id differs from its integer
    /// value.
    /// </summary>
    BagType m_type ;
	/// <summary>
	/// Number of slots the bag should have; destroyAllObject rebuilds the list to this size.
	/// </summary>
	uint m_GridCount ;
	/// <summary>
	/// Slots indexed by grid number, where a null entry is an empty grid.
	/// </summary>
	List<BagObject> m_grids ;
	/// <summary>
	/// Number of occupied grids, kept up to date by addObject and changeGrid instead of being
	/// recounted from the slots.
	/// </summary>
	int Total_goods;
	public Bag(BagType t,uint gridcount){

        LoadDataFromDB(); //the funcion must be before m_grids adds an element
        m_GridCount = gridcount;
		m_grids = new List<BagObject>((int)gridcount);

		// Filling the list with a null array makes indexes 0 to gridcount-1 valid at once, so
		// addObject can assign by grid index; setting only the capacity would leave Count at 0.
		m_grids.AddRange(new BagObject[gridcount]);

		m_type = t;


	}
	public int Getbagobjectcount
	{
		get{return Total_goods;}
		set{Total_goods = value;}
	}

	bool LoadDataFromDB()
	{
		// A failure is only logged; the constructor ignores the result and still builds the grids.
		bool ret = LocalConifg.getInstance().open("game.db");
		if(!ret)
		{
			Helper.LogError("open database failed");
		}
		return ret ;
	}

    /// <summary>
    /// Rebuilds the grids from a server package; the package id has to match this bag's Type, else
    /// it returns false.
    /// </summary>
    public bool init(PBMessage.GMUserPackage userpackage)
    {

        if (userpackage.m_PackID != System.Convert.ToInt32(Type))
        {
            Helper.LogError("init bag error , bagtypeid error") ;
            return false;
        }

        // The size comes from the package, so it replaces the grid count given to the constructor.
        m_GridCount = (uint)userpackage.m_Count;
        m_grids = new List<BagObject>();

        m_grids.AddRange(new BagObject[userpackage.m_Count]);

        // One key variable serves the whole loop; a pack id outside both branches leaves it empty.
        string m_num = string.Empty;
        for (int i = 0; i < userpackage.m_Object.Count; i++)
        {
            PBMessage.GMObject temobj = userpackage.m_Object[i];
            if (null == temobj)//strange that the contain will be a null pointer
                continue;
            // Pack ids 10 to 16 build the key as the padded pack id plus the padded grid, so pack
            // 12, grid 5 gives "012" + "005" = "012005".
            if (userpackage.m_PackID > 9 && userpackage.m_PackID < 17)
            {
                m_num = JudgeStringLength(userpackage.m_PackID.ToString()) + JudgeStringLength(temobj.m_Grid.ToString());
            }
            else if (userpackage.m_PackID < 0)
            {
                // A negative pack id is mapped above 100, so -1 becomes 101 and grid 7 gives
                // "101007"; these keys start with 1, while keys for packs 10 to 16 start with 0.
                string Realpack = (100 - userpackage.m_PackID).ToString();
                m_num = JudgeStringLength(Realpack) + JudgeStringLength(temobj.m_Grid.ToString());
            }
            addObject(temobj,m_num);
        }

        return true;
    }

    /// <summary>
    /// Left-pads a number string to exactly three characters: "7" becomes "007", "42" becomes "042"
    /// and "123" is unchanged. An empty string or one longer than three characters logs an error
    /// and returns an empty string, which shortens the sort key built from it.
    /// </summary>
    public string JudgeStringLength(string number)
    {
        string padded = string.Empty;
        if (number.Length == 3)
            return number;
        else if (number.Length == 2)
        {
            padded = "0" + number;
            return padded;
        }
        else if (number.Length == 1)
        {
            padded = "00" + number;
            return padded;
        }
        Helper.LogError("your string is to long.please check it legth");
        return string.Empty;
    }


	public BagType Type{
		get{return m_type;}
		set{m_type = value;}
	}
	public uint GridCount{

		get{return m_GridCount; }
		set{m_GridCount = value; }

	}

	public List<BagObject> BagObjects{
		get{return m_grids;}
	}

    /// <summary>
    /// Bounds-checked read; a negative or too large index returns null, the same as an empty grid.
    /// </summary>
    public BagObject getGridByIndex( int index )
	{
        if (index < 0 || index >= m_grids.Count)
        {
            return null;
        }
        return m_grids[index];
	}

    /// <summary>
    /// Puts one server object into its grid. An empty grid gets a new BagObject and counts toward
    /// Total_goods. An occupied grid keeps its object, takes the incoming pack id as its bag type
    /// and passes the type id and count to BagObject.addObject, whose result is returned.
    /// </summary>
    public bool addObject(PBMessage.GMObject temobj, string m_num)
	{
        if (null == temobj)
        {
            return false;
        }
        int grid = temobj.m_Grid;
		if (grid >= m_grids.Count)
		{
			Helper.LogError("pack add object error the grid index is greater then m_grids.Count");
			return false ;
		}
		int equiped_place = -1;//The Local equip place
		
		//in order to search id in local type_equip and type_fashion ,search ,get place data
		//the bag is display from 10 to 16 ,so
		if (temobj.m_PackID == 10 || temobj.m_PackID == 12 || temobj.m_PackID == -1 || temobj.m_PackID == -2)
		{
			// The equip place is looked up only for pack ids 10, 12, -1 and -2; every other pack
			// stores -1.
			equiped_place = SaveEquipPlace((uint)temobj.m_TypeID);
        }
        else
            equiped_place = -1;

        int EquipSuitID = -1;
        // The suit id lookup depends on the four wearable bag types; any other pack stores -1.
        if (temobj.m_PackID == System.Convert.ToInt32(BagType.BT_Dress) || temobj.m_PackID == System.Convert.ToInt32(BagType.BT_Equip) 
            || temobj.m_PackID == System.Convert.ToInt32(BagType.BT_Clothed) || temobj.m_PackID == System.Convert.ToInt32(BagType.BT_Clothes))
        {
            EquipSuitID = SaveEquipSuit((uint)temobj.m_TypeID);
        }
        else
            EquipSuitID = -1;

        if (m_grids[grid] == null) //the grid is empty , add new object
		{
            Total_goods ++ ;
            BagObject tem = new BagObject((uint)temobj.m_TypeID, (uint)temobj.m_Count, temobj.m_GMID, temobj.m_Bind, temobj.m_Seal, temobj.m_Indate, equiped_place, EquipSuitID, m_num);
            tem.CurBagType = (BagType)temobj.m_PackID;
            m_grids[grid] = tem;
            return true;
		}
		// the grid is not empty , add object to the object
        BagObject tempobj = m_grids[grid];
        // The incoming pack id overwrites the existing object's bag type before the merge.
        tempobj.CurBagType = (BagType)temobj.m_PackID;
        return tempobj.addObject((uint)temobj.m_TypeID,(uint)temobj.m_Count);
	}

    /// <summary>
    /// Reads an item's equip place from the local database. It returns -1 if the Type_Object is
    /// missing or its kind is not one of the four wearable bag types. Equip and dress kinds read
    /// type_equip, and clothes and clothed kinds read type_fashion. When a row is read, its
    /// equipplace column is returned, with 0 passed as the default to getByColumnName.
    /// </summary>
    private int SaveEquipPlace(uint equiped_id)
    {

        int equi_place = -1;
        localItem tempitem_weapon, tempitem_clothes;

        Local_Type_Object tempobj = Local_Type_Object.getInstance();
        Type_Object type_obj = tempobj.GetObj(equiped_id);
        if (null != type_obj)
        {
            if (type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Equip) || type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Dress))
            {
                // getLocalItem hands back the row reader through its out parameter; null means
                // nothing was opened, so read and close are skipped.
                LocalConifg.getInstance().getLocalItem("type_equip", equiped_id, out tempitem_weapon) ;
			    if(tempitem_weapon != null && tempitem_weapon.read())
			    {
				    equi_place = tempitem_weapon.getByColumnName("equipplace",0);
				}
				// close() is called only when getLocalItem gave an item.
				if(tempitem_weapon != null)
					tempitem_weapon.close() ;
		    }
		    else if(type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Clothes) || type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Clothed))
		    {
			    LocalConifg.getInstance().getLocalItem("type_fashion", equiped_id,out tempitem_clothes) ;
			    if(null != tempitem_clothes && tempitem_clothes.read())
			    {
				    equi_place = tempitem_clothes.getByColumnName("equipplace",0);
			    }
			    if(null != tempitem_clothes)
				    tempitem_clothes.close() ;
		    }
            else
                return equi_place;
        }
        return equi_place;
    }


    /// <summary>
    /// Finds an item's suit id. Equip and dress kinds query the equip suit table by objectid, and
    /// clothes and clothed kinds query the fashion suit table by fashionid. It returns -1 when the
    /// type object is missing, the kind is not wearable, or no reader is returned.
    /// </summary>
    private int SaveEquipSuit(uint equiped_id)
    {
        int EquipSuitid = -1;
        localItem tempItem_weapon, tempItem_clothes;
        string tempsql = "select * from type_equipsuitobject where objectid = " + equiped_id;
        Local_Type_Object tempobj = Local_Type_Object.getInstance();
        Type_Object type_obj = tempobj.GetObj(equiped_id);

        if (null != type_obj)
        {
            if (type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Equip) || type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Dress))
            {
                LocalConifg.getInstance().getLocalItem(tempsql,out tempItem_weapon);
                if(tempItem_weapon == null)
                    return EquipSuitid;
                // Each matching row overwrites the result, so with several rows the last one read
                // wins; no rows leaves -1.
                while (tempItem_weapon != null && tempItem_weapon.read())
                {
                    EquipSuitid = tempItem_weapon.getByColumnName("equipsuitid", -1);
                }
                tempItem_weapon.close();
            }
            else if (type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Clothes) || type_obj.m_kind == System.Convert.ToInt32(BagType.BT_Clothed))
            {
                tempsql = "select * from type_fashionsuitobject where fashionid = " + equiped_id;
                LocalConifg.getInstance().getLocalItem(tempsql,out tempItem_clothes);
                if(tempItem_clothes == null)
                    return EquipSuitid;
                while (tempItem_clothes != null && tempItem_clothes.read())
                {
                    EquipSuitid = tempItem_clothes.getByColumnName("suitid", -1);
                }
                tempItem_clothes.close();
            }
        }
        return EquipSuitid;
    }

    public bool delobject( int gridindex,uint count,long gmid)
	{
        BagObject bo = getGridByIndex( gridindex);
        if (null == bo)
        {
            return false;
        }
        return true;
	}

	/// <summary>
	/// Empties every grid but keeps m_GridCount null slots, so later writes by index still find a
	/// slot.
	/// </summary>
	public void destroyAllObject()
	{
		m_grids.Clear () ;
		m_grids.AddRange(new BagObject[m_GridCount]) ;
	}
    /// <summary>
    /// Applies one server update to a single grid. A count of zero clears the grid and lowers
    /// Total_goods. Otherwise the place, suit id and sort key are recomputed from the given bag
    /// type, and the grid either gets a new BagObject or has BagObject.changeObject called on its
    /// current object.
    /// </summary>
    public bool changeGrid(PBMessage.GMObject obj, BagType type)
	{
        // The grid index is written directly here, so it must lie inside the list.
        if (obj.m_Count == 0)
        {
            m_grids[obj.m_Grid] = null;
            Total_goods--;
        }
        else 
        {
            int Equip_place = -1;
            BagObject temobj = getGridByIndex(obj.m_Grid);
            if (type == BagType.BT_Equip || type == BagType.BT_Dress || type == BagType.BT_Clothed || type == BagType.BT_Clothes)
            {
                Equip_place = SaveEquipPlace((uint)obj.m_TypeID);
            }
            else
                Equip_place = -1;

            //judge which equipsuit based on type
            int EquipSuitID = -1;
            if (type == BagType.BT_Dress || type == BagType.BT_Equip || type == BagType.BT_Clothed || type == BagType.BT_Clothes)
            {
                EquipSuitID = SaveEquipSuit((uint)obj.m_TypeID);
            }
            else
                EquipSuitID = -1;

            //sort the bag also by the equip place or equip suit on the equipment  search them must by this if sentence.
            string m_num = string.Empty;
            // This key uses the BagType value rather than the package id. Equip, Consumable,
            // Clothes and Task use the value as is, Clothed and Dress use 100 minus it, and any
            // other type gets an empty key.
            if (type == BagType.BT_Equip || type == BagType.BT_Consumable || type == BagType.BT_Clothes || type == BagType.BT_Task)
            {
                m_num = JudgeStringLength(((int)type).ToString()) + JudgeStringLength(obj.m_Grid.ToString()) ;
            }
            else if(type == BagType.BT_Clothed || type == BagType.BT_Dress)
            {
                string Realpack = (100 - ((int)type)).ToString();
                m_num = JudgeStringLength(Realpack) + JudgeStringLength(obj.m_Grid.ToString());
            }
            

            if (temobj == null) //当这个格子为空时，加入一个背包物品
            {
                Total_goods ++ ;
                temobj = new BagObject((uint)obj.m_TypeID, (uint)obj.m_Count, obj.m_GMID, obj.m_Bind, obj.m_Seal, obj.m_Indate, Equip_place, EquipSuitID, m_num);
                temobj.CurBagType = type;
                m_grids[obj.m_Grid] = temobj;
                return true;
            }
            return temobj.changeObject((uint)obj.m_TypeID, (uint)obj.m_Count, obj.m_GMID, obj.m_Bind, obj.m_Seal, obj.m_Indate, Equip_place, EquipSuitID, m_num);
        }
		return true ;
	}
    /// <summary>
    /// Appends num empty grids at the end; a num of zero or less adds nothing.
    /// </summary>
    public void ChangeBagGrid(int num)
    {
        for (int i = 0; i < num; i++)
        {
            m_grids.Add(null);
        }
    }

	/// <summary>
	/// Returns the lowest-index object with this type id, or null.
	/// </summary>
	public BagObject getObjectByTypeID(uint typeid)
	{
		for(int i = 0 ; i < m_grids.Count ; i ++)
		{
			BagObject obj = m_grids[i] ;
			if(obj == null)
				continue ;
			if(obj.ObjetType == typeid)
				return obj ;
		}
		return null ;
	}

    /// <summary>
    /// Collects every object with this type id in grid order. It returns null rather than an empty
    /// list when nothing matches, so callers must check for null.
    /// </summary>
    public List<BagObject> getObjectArrayByTypeID(uint typeid)
    {
        List<BagObject> ObjectArray = null;
        for (int i = 0; i < m_grids.Count; i++)
        {
            BagObject obj = m_grids[i];
            if (obj == null)
                continue;
            if (obj.ObjetType == typeid)
            {
                if (ObjectArray == null)
                {
                    ObjectArray = new List<BagObject>();
                }
                ObjectArray.Add(obj); 
            }
        }
        return ObjectArray;
    }

    /// <summary>
    /// Matches on the subkind of each object's Type_Object and skips objects that have none; it
    /// returns null when nothing matches.
    /// </summary>
    public List<BagObject> getObjectArrayBySubkindID(int subid)
    {
        List<BagObject> ObjectArray = null;
        Type_Object temobj = null;
        for (int i = 0; i < m_grids.Count; i++)
        {
            BagObject obj = m_grids[i];
            if (obj == null)
                continue;
            temobj = Local_Type_Object.getInstance().GetObj(obj.ObjetType);
            if (temobj == null)
                continue;
            if (temobj.m_subkind == subid)
            {
                if (ObjectArray == null)
                {
                    ObjectArray = new List<BagObject>();
                }
                ObjectArray.Add(obj);
            }
        }
        return ObjectArray;
    }

    /// <summary>
    /// Unlike getGridByIndex, there is no bounds check, so an index outside the list throws
    /// ArgumentOutOfRangeException; an empty grid gives 0.
    /// </summary>
    public uint getobjectcountByGrid(int grid)
    {
        BagObject IndexObject = m_grids[grid];
        if (IndexObject == null)
            return 0;
        return IndexObject.Count ;
    }

	/// <summary>
	/// Adds up the counts of every stack with this type id, so stacks of 20 and 5 give 25; no match
	/// gives 0.
	/// </summary>
	public int getAllcountBytypeid(uint typeid)
	{
		int count = 0 ;
		for(int i = 0 ; i < m_grids.Count ; i ++)
		{
			BagObject obj = m_grids[i] ;
			if(obj == null)
				continue ;
			if(obj.ObjetType == typeid)
			{
				count += (int)obj.Count;
			}
		}
		return count ;
	}

    public BagObject getObjectByGMID(long gmid)
    {
        for (int i = 0; i < m_grids.Count; i++)
        {
            BagObject obj = m_grids[i];
            if (obj == null)
                continue;
            if (obj.GMID == gmid)
                return obj;
        }
        return null;
    }
	/// <summary>
	/// Returns the index of the first grid whose object has this GMID, or -1.
	/// </summary>
	public int getGridByGMID(long gmid)
	{
		for(int i = 0 ; i < m_grids.Count ; i ++)
		{
			BagObject obj = m_grids[i] ;
			if(obj == null)
				continue ;
			if(obj.GMID == gmid)
				return i;
		}
		return -1 ;

	}

	/// <summary>
	/// last is overwritten on each match, so the highest matching index is returned, or -1 if there
	/// is none.
	/// </summary>
	public int GetLastGridByTypeid(uint typeid)
	{
		int last = -1 ;
		for(int i = 0 ; i < m_grids.Count ; i ++)
		{
			BagObject obj = m_grids[i] ;
			if(obj == null)
				continue;
			if(obj.ObjetType == typeid)
			{
				last = i;
			}
		}
		return last;
	}
	public long GetLastGmidByTypeid(uint typeid)
	{
		// A missing type id gives -1, which getGridByIndex turns into null, so the result is 0.
		BagObject obj = getGridByIndex(GetLastGridByTypeid(typeid)) ;
        if (null == obj)
            return 0 ;
        return obj.GMID;
	}

}
