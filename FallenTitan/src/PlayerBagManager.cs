/*
 * Holds the player's bags in one list, at most one per BagType, behind a singleton that is created
 * on first use. Lookups by type or GMID scan that list in the order the bags were added. The count
 * helpers walk a bag's grids. The equip helpers read the BT_Dress or BT_Equip bag (or BT_Clothed
 * and BT_Clothes for fashion) and filter its objects by subkind or kind from Local_Type_Object.
 * DressEquip does not move any object. It only sends an install request through the bag model.
 */
using System.Collections.Generic;

class PlayerBagManager
{
    protected List<Bag> m_Bags;
    static PlayerBagManager m_Instaince = null;


    /// <summary>
    /// The constructor is private and registers itself as the instance, so getInstance is the only
    /// place a manager is created.
    /// </summary>
    PlayerBagManager()
    {
        m_Bags = new List<Bag>(); ;
        m_Instaince = this;
    }
    int maxbagcount = 0;
    public int setmaxbagcount
    {
        get { return maxbagcount; }
        set { maxbagcount = value; }
    }
    public static PlayerBagManager getInstance()
    {
        if (null == m_Instaince)
        {
            m_Instaince = new PlayerBagManager();
        }
        return m_Instaince;
    }	//singleton it must be first to be invoked
    /// <summary>
    /// Returns the first bag whose type matches. addBag refuses duplicate types, so there is at
    /// most one match.
    /// </summary>
    public Bag getBagByType( BagType t )
    {
        foreach (Bag t1 in m_Bags)
        {
            if (t1.Type == t)
            {
                return t1;
            }
        }
        return null;
    }

	public bool addBag(Bag bag)
    {
        if (null == bag)
        {
            return false;
        }
        // A second bag of the same type is refused with false, and the bag already in the list
        // stays.
        if (getBagByType(bag.Type) != null)
        {
            return false;
        }
        m_Bags.Add(bag);
        return true;
    }
    public bool deleteBag(BagType bagtype)
    {
        // The bag stays in m_Bags. Only its objects are destroyed and its count reset to 0, so
        // getBagByType still finds it afterwards.
        Bag bag = getBagByType(bagtype); 
        if (null != bag)
        {
            bag.destroyAllObject();
            bag.Getbagobjectcount = 0;
            return true;
        }
        return false ;
    }
    /// <summary>
    /// 获取物品的数量根据物品类型和背包类型
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="bagType"></param>
    /// <returns></returns>
    public uint GetCountByIdAndBagType(uint typeId,BagType bagType)
    {
        // Adds up the stack counts of every object with this type id. For example, stacks of 5 and
        // 3 give 8. A missing bag or no matching objects gives 0.
        Bag bag = getBagByType(bagType);
        if (null == bag)
            return 0;
        List<BagObject> objArray = bag.getObjectArrayByTypeID(typeId);
        if (null == objArray || objArray.Count == 0)
            return 0;
        uint tempcount = 0;
        foreach (BagObject tempobj in objArray)
        {
            tempcount += tempobj.Count;
        }
        return tempcount;
    }
    /// <summary>
    /// Counts occupied grids, not item quantity: a stack of 20 counts as 1. A missing bag gives 0.
    /// </summary>
    public uint GetTotalCountByBagType(BagType bagtype)
    {
        uint n_Count = 0;
        Bag bagType = getBagByType(bagtype);
        if (null != bagType)
        {
            for (int i = 0; i < bagType.GridCount; i++)
            {
                if (bagType.getGridByIndex(i) != null)
                {
                    n_Count ++ ;
                }
            }
        }
        return n_Count; 
    }
    public BagObject GetObjectByGmid(long gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0) 
        {
            return null;
        }
        BagObject temobj = null ;
        foreach (Bag bag in m_Bags)
        {
            temobj = bag.getObjectByGMID(gmid);
            if (null != temobj)
            {
                return temobj;
            }
        }
        return null; 
    }
    public Bag GetBagByGmid(long gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
        {
            return null;
        }
        foreach (Bag bag in m_Bags)
        {
            BagObject temobj  = null ;
            temobj = bag.getObjectByGMID(gmid);
            if (null != temobj)
            {
                return bag;
            }
        }
        return null;
    }
    /// <summary>
    /// Passes the request straight to ChangeBagGrid, so bag must not be null.
    /// </summary>
    public void UnlockGrid(Bag bag, int num)
    {
        bag.ChangeBagGrid(num);
    }
    /// <summary>
    /// A missing bag is not full. A bag with zero grids counts as full, because num and
    /// GridCount are both 0.
    /// </summary>
    public bool IsFull(int packid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
        {
            return false;
        }
        Bag temobj = null ;
        temobj = getBagByType((BagType)(packid));
        if (null == temobj)
        {
            return false;
        }
        // The loop returns false at the first empty grid, so reaching the end means every grid was
        // filled. With 4 grids all filled, filledCount is 4 and equals GridCount.
        int filledCount = 0;
        for (int i = 0; i < temobj.GridCount; i++)
        {
            BagObject bagobj = temobj.getGridByIndex(i);
            if (null == bagobj)
            {
                return false;
            }
            filledCount ++ ;
        }
        if (filledCount == temobj.GridCount)
        {
            return true;
        }
        return false; 
    }
    /// <summary>
    /// Returns -1 when no bags exist at all. It returns 0 both when the requested bag is missing
    /// and when that bag has no empty grid.
    /// </summary>
    public int UnfullGrid(BagType bagtype)
    {
        if (m_Bags == null || m_Bags.Count == 0)
        {
            return -1;
        }
        Bag temobj = null ;
        temobj = getBagByType(bagtype);
        if (null == temobj)
        {
            return 0;
        }
        int emptyCount = 0;
        for (int i = 0; i < temobj.GridCount; i++)
        {
            BagObject bagobj = temobj.getGridByIndex(i);
            if (null == bagobj)
            {
                emptyCount++;
            }
        }
        return emptyCount;
    }

    /// <summary>
    /// judge whether all bag is full
    /// </summary>
    /// <returns></returns>
    public bool IsAllFull()
    {
        // Unlike IsFull, this compares GridCount with the stored object count instead of scanning
        // the grids. With no bags the loop never runs and the result is true.
        for (int i = 0; i < m_Bags.Count; i++)
        {
            if (m_Bags[i].GridCount > m_Bags[i].Getbagobjectcount)
            {
                    return false; 
            }
        }
        return true;
    }
    #region Equip
    public BagObject GetEquipByGmid(long gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
        {
            return null;
        }
        BagObject temobj = null;
        // Searches BT_Dress first, then BT_Equip. When BT_Dress is missing, the else branch does
        // the same BT_Equip lookup on its own.
        Bag dressbag = getBagByType(BagType.BT_Dress);
        if (null != dressbag)
        {
            temobj = dressbag.getObjectByGMID(gmid);
            if (null != temobj)
            {
                return temobj;
            }
            Bag equipbag = getBagByType(BagType.BT_Equip);
            if (null == equipbag)
            {
                return null;
            }
            temobj = equipbag.getObjectByGMID(gmid);
            if (null == temobj)
            {
                return null;
            }
            return temobj;
        }
        else
        {
            Bag equipbag = getBagByType(BagType.BT_Equip);
            if (null == equipbag)
            {
                return null;
            }
            temobj = equipbag.getObjectByGMID(gmid);
            if (null == temobj)
            {
                return null;
            }
            return temobj;
        }
    }
    /// <summary>
    /// 获取对应的卸下后的装备信息
    /// </summary>
    /// <param name="unDressBo"></param>
    /// <returns></returns>
    public BagObject GetDressEquip(BagObject unDressBo)
    {
        if (unDressBo == null)
        {
            return null;
        }
        // Only items in BT_Equip are accepted. Their equip place is then used directly as the grid
        // index in BT_Dress, so dressed grids are indexed by slot.
        if (unDressBo.CurBagType != BagType.BT_Equip)
        {
            return null;
        }
        int place = unDressBo.GetEquipPlace;
        Bag dressbag = getBagByType(BagType.BT_Dress);
        BagObject dressBo = dressbag.getGridByIndex(place);
        return dressBo;
    }
    public BagObject GetDressEquip(uint typeId)
    {
        localItem tempItem = null;
        // Same slot lookup as the overload above, but the slot comes from the equipplace column of
        // type_equip for the type id.
        LocalConifg.getInstance().getLocalItem("type_equip", typeId, out tempItem);
        if (null != tempItem && tempItem.read())
        {
            int place = tempItem.getByColumnName("equipplace", 0);
            Bag dressbag = getBagByType(BagType.BT_Dress);
            BagObject dressBo = dressbag.getGridByIndex(place);
            return dressBo;
        }
        return null;
    }
    public int GetEquipGap(uint undressId,uint dressId)
    {
        // Worked example for the fight value: hp 100, mp 50, phyattack 10, both defences 5,
        // everything else 0 gives (150 + 80 + 30) / 10 = 26. The method returns the first id's
        // value minus the second's, or 0 if either row cannot be read.
        string sql_value_found = "select (hp+mp+8*(phyattack+magattack)+3*(phydefense+magdefense)+40*(strength+intellect+stamina+spirit+indattack)) / 10 as fightvalue from type_equip where id={0}"; 
        localItem undressItem = null;
        localItem dressItem = null;
        LocalConifg.getInstance().getLocalItem(string.Format(sql_value_found, undressId), out undressItem);
        LocalConifg.getInstance().getLocalItem(string.Format(sql_value_found, dressId), out dressItem);
        if (null != undressItem && undressItem.read())
        {
            if (null != dressItem && dressItem.read())
            {
                int undressValue = undressItem.getByColumnName("fightvalue", 0);
                int dressValue = dressItem.getByColumnName("fightvalue", 0);

                return undressValue - dressValue;
            }
            else
                return 0;
            
        }
        return 0;
    }
    public List<BagObject> GetEquip(List<BagObject> list, bool isEquip , int subkindMin, int subKindMax)
    {

        // Appends to the caller's list, or to a new one if null, and returns that list. Both
        // subkind bounds are inclusive. Empty grids and types unknown to Local_Type_Object are
        // skipped.
        if (list == null)
        {
            list = new List<BagObject>();
        }
        Bag tembag;
        if (isEquip)
        {
            tembag = getBagByType(BagType.BT_Dress);
        }
        else
        {

            tembag = getBagByType(BagType.BT_Equip);
        }
        if (tembag == null)
        {
            return list;
        }
		foreach (BagObject bag in tembag.BagObjects)
		{
			if (bag == null)
			{

			}
			else
			{
				Type_Object t_obj = Local_Type_Object.getInstance().GetObj(bag.ObjetType);
				if (t_obj == null)
				{
					continue;
				}
				if (t_obj.m_subkind >= subkindMin && t_obj.m_subkind <= subKindMax)
				{
					list.Add(bag);
				}
			}
		}

        return list;
    }
//GetPlayerEquipWeaponID
    public int GetPlayerEquipWeaponID()
    {
        int weaponID = 0;
        Bag tembag = getBagByType(BagType.BT_Dress);
        if (tembag != null)
        {
            //第一个格子是武器栏
            BagObject temObj = tembag.getGridByIndex(0);
            if (temObj != null)
            {
                weaponID = (int)temObj.ObjetType;
            }
        }

        return weaponID;
    }
    public List<BagObject> GetFashoinEquip(List<BagObject> list, bool isEquip, int subkindMin, int subKindMax)
    {

        if (list == null)
        {
            list = new List<BagObject>();
        }
        Bag tembag;
        // Same filter as GetEquip, but isEquip true reads BT_Clothed and false reads BT_Clothes.
        if (isEquip)
        {
            tembag = getBagByType(BagType.BT_Clothed);
        }
        else
        {

            tembag = getBagByType(BagType.BT_Clothes);
        }
        if (tembag == null)
        {
            return list;
        }
        foreach (BagObject bag in tembag.BagObjects)
        {
            if (bag == null)
            {

            }
            else
            {
                Type_Object t_obj = Local_Type_Object.getInstance().GetObj(bag.ObjetType);
                if (t_obj == null)
                {
                    continue;
                }
                if (t_obj.m_subkind >= subkindMin && t_obj.m_subkind <= subKindMax)
                {
                    list.Add(bag);
                }
            }
        }

        return list;
    }
    //获取已装备和未装备的装备
    public List<BagObject> GetEquip(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        return GetEquip(list, isEquip, 0, 46);
    }
    public List<BagObject> GetAllEquip()
    {
        List<BagObject> list = new List<BagObject>();
        // Worn items come first, then carried ones, in one list, for subkinds 0 to 46.
        GetEquip(list, true, 0, 46);
        return GetEquip(list, false, 0, 46);
    }

    public List<BagObject> GetAllCloth()
    {
        List<BagObject> list = new List<BagObject>();
        Bag tembag;
        tembag = getBagByType(BagType.BT_Clothes);//只获取时装中的,已装备的时装不获取
        if (tembag != null)
        {
            foreach (BagObject bag in tembag.BagObjects)
            {
                if (bag == null)
                {

                }
                else
                {
                    Type_Object t_obj = Local_Type_Object.getInstance().GetObj(bag.ObjetType);
                    if (t_obj == null)
                    {
                        continue;
                    }
                    if (t_obj.m_subkind >= (int)TYPE_SUBKIND.TYPE_SUBKIND_HEAD && t_obj.m_subkind <= (int)TYPE_SUBKIND.TYPE_SUBKIND_JACKDECO)
                    {
                        // Of the items with subkinds from head to jackdeco inclusive, only those
                        // whose IndateTime is 0 are kept.
                        if ( bag.IndateTime == 0)
                        { 
                            list.Add(bag);
                        }

                    }
                }
            }
        }
        return list;
    }

    public List<BagObject> GetInlayEquip(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        Bag tembag;
        if (isEquip)
        {
            tembag = getBagByType(BagType.BT_Dress);
        }
        else
        {

            tembag = getBagByType(BagType.BT_Equip);
        }
        if (tembag != null)
        {
            foreach (BagObject bag in tembag.BagObjects)
            {
                if (bag == null)
                {

                }
                else
                {
                    Type_Object t_obj = Local_Type_Object.getInstance().GetObj(bag.ObjetType);
                    if (t_obj == null)
                    {
                        continue;
                    }
                    // This filter uses the kind field equal to 10, not a subkind range like the
                    // other helpers.
                    if (t_obj.m_kind == 10)
                    {
                        list.Add(bag);
                    }
                }
            }
        }
        return list;
    }


    //获取所有可以祭炼的装备
    //   这是技术上的问题，我们的设计里祭炼不能用武魂
    public List<BagObject> GetSagecraftEquip()
    {
        List<BagObject> list = new List<BagObject>();
        // Subkinds 0 to 30 are a narrower range than the 0 to 46 used by GetEquip(bool). The list
        // holds worn items first, then carried ones.
        GetEquip(list, true, 0, 30);//不要翅膀和坐骑
        GetEquip(list, false,0,30);
        return list;
    }
    //根据装备或未装备来获取可祭炼的装备
    public List<BagObject> GetSagecraftEquip( bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        GetEquip(list, isEquip, 0, 30);
        return list;
    }

    public List<BagObject> GetWeapon(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        // Keeps only subkinds 0 to 7 from the chosen bag.
        return GetEquip(list, isEquip, 0, 7);
    }

    /// <summary>
    /// 验证和脱装备
    /// </summary>
    /// <param name="bo"></param>
    public void VerifyDress(BagObject bo)
    {
        // The dress request is sent only when the item is not null and WhetherCanEquip accepts its
        // type.
        if (VerifyEquipDress(bo))
        {
            DressEquip(bo);
        }
    }
    /// <summary>
    /// 验证穿装备的时候的角色属性 ，要穿的装备 ， 
    /// 穿装备的条件 ：要穿的装备同类型的装备 的等级&lt; 自己的装备等级，或者要穿的装备不存在
    /// </summary>
    /// <param name="bo"></param>
    /// <returns></returns>
    public bool VerifyEquipDress(BagObject bo)
    {

        if (bo == null)
        {
            return false;
        }
        if (FallenTitan.FTFunctionClass.WhetherCanEquip(bo.ObjetType))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 穿装备 
    /// </summary>
    public void DressEquip(BagObject bo)
    {
        //发送穿装备的消息。
        packobject tempobj = new packobject();
        // The pack id is always BT_Equip here. The grid and GMID come from the object itself.
        tempobj.m_packid = System.Convert.ToInt32(BagType.BT_Equip);
        tempobj.m_grid = bo.GetGrid();
        tempobj.m_GMID = bo.GMID;
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        // The message is sent only if a bag model is registered, but the property dialog is closed
        // in either case.
        if (model != null)// Model name is bag 
        {
            model.notifyfunction("SendInstallEquipmentMsg", tempobj);
        }
        ShowProperyDialog.getInstance().close();
    }
    #endregion
}
