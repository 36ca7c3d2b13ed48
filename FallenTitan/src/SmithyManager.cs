/*
 * Caches and formats client-side data for equipment forging, player attribute reinforcement and
 * gem inlays, all through one shared instance created on first use. Forging records are kept by
 * gmid and created on demand. Player reinforcement entries are kept by index. An
 * attribute-enum-to-key table is built on first lookup and dropped by ClearCache. The inlay and
 * appended-attribute readers use that table, local database rows and Localization to turn enum
 * values into display strings. The two count methods compare bag contents against table costs and
 * return 0 or 1 to signal whether any refine or reinforce is affordable.
 */
using PBMessage;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class SmithyManager
{
    //服务器传过来的所有锻造信息
    private Dictionary<long, Smithy_Infor> m_Smithyinfors = null;

    private static SmithyManager m_instance;

    /// <summary>
    /// Maps each attribute enum to the lowercase key string that callers pass to
    /// Localization.Localize. It is null until InitFightAttribute runs and is reset to null by
    /// ClearCache.
    /// </summary>
    private Dictionary<FightAttribute, string> fightAttribute;

    /// <summary>
    /// Fetched from ModelManager on the first ReadInlayInfo call that takes a gmid, then reused.
    /// </summary>
    private EquipExtras_Model epModel;

    /// <summary>
    /// Keyed by PropertyReinforce.index. AddPlayerProp creates it, so it stays null until the first
    /// add.
    /// </summary>
    private Dictionary<int, PropertyReinforce> playerReinforceDic;
  

    public Dictionary<int, PropertyReinforce> PlayerReinforceDic
    {
        get { return playerReinforceDic; }
    }

    /// <summary>
    /// Protected, so instances come from GetInstance or from a subclass.
    /// </summary>
    protected SmithyManager()
    {
        m_Smithyinfors = new Dictionary<long, Smithy_Infor>();
    }

    /// <summary>
    /// Creates the instance on the first call and returns that same instance afterwards. ClearCache
    /// empties its contents but keeps the instance.
    /// </summary>
    public static SmithyManager GetInstance()
    {
        //添加单例
        if (null == m_instance)
        {
            m_instance = new SmithyManager();
        }

        return m_instance;
    }

    /// <summary>
    /// 根据gmid查找对应装备的锻造信息
    /// </summary>
    /// <param name="gmid"></param>
    /// <param name="isMy">是否查询自己的装备，有些装备不是自己的，即便没有锻造信息，也要创建</param>
    /// <returns></returns>
    public Smithy_Infor GetSmithyInforByGMID(long gmid, bool isMy)
    {
        // For a missing gmid, own equipment (isMy true) gets an empty record that is cached and
        // returned by later calls. Otherwise null is returned and nothing is stored.
        Smithy_Infor outInfo = null;
        if (!m_Smithyinfors.ContainsKey(gmid))
        {
            if (isMy)
            {
                outInfo = new Smithy_Infor(gmid);
                m_Smithyinfors.Add(gmid, outInfo);
            }
            return outInfo;
        }
        m_Smithyinfors.TryGetValue(gmid, out outInfo);

        return outInfo;
    }

    /// <summary>
    /// 根据gmid查找对应装备的锻造信息
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public Smithy_Infor GetSmithyInforByGMID(long gmid)
    {
        // Never creates a record, so it returns null for any gmid not yet cached.
        return GetSmithyInforByGMID(gmid, false);
    }

    public PropertyReinforce GetPlayerOneProp(int key)
    {
        // Returns null when the dictionary was never created, is empty, or lacks the key.
        if (playerReinforceDic == null || playerReinforceDic.Count == 0)
            return null;
        if (!playerReinforceDic.ContainsKey(key))
            return null;
        return PlayerReinforceDic[key];
    }

    public void AddPlayerProp(PropertyReinforce prop)
    {
        if (prop == null)
            return;
        if (playerReinforceDic == null)
        {
            playerReinforceDic = new Dictionary<int, PropertyReinforce>();
        }
        // Insert or replace by index, so a later prop with the same index overwrites the earlier
        // one.
        if (playerReinforceDic.ContainsKey(prop.index))
        {
            playerReinforceDic[prop.index] = prop;
        }
        else
        {
            playerReinforceDic.Add(prop.index, prop);
        }
    }

    public void ClearPlayerProp()
    {
        // Empties the dictionary but keeps it, so AddPlayerProp reuses it.
        if (playerReinforceDic != null)
            playerReinforceDic.Clear();
    }

    //init fightAttribute dictionary
    public void InitFightAttribute()
    {
        // Builds the table only once. ClearCache sets the field to null, so the next lookup
        // rebuilds it.
        if (null == fightAttribute)
        {
            fightAttribute = new Dictionary<FightAttribute, string>();
            fightAttribute.Add(FightAttribute.enHP, "hp");//hp
            fightAttribute.Add(FightAttribute.enMP, "mp");//mp
            fightAttribute.Add(FightAttribute.enStrength, "strength");//strength/力量
            fightAttribute.Add(FightAttribute.enIntellect, "intellect");//intellect/智力
            fightAttribute.Add(FightAttribute.enStamina, "stamina");//stamina/体力
            fightAttribute.Add(FightAttribute.enSpirit, "spirit");//spirit/精神
            fightAttribute.Add(FightAttribute.enPhyattack, "phyattack");//phyAttack/力量攻击力
            fightAttribute.Add(FightAttribute.enMagattack, "magattack");//magAttack/魔法攻击力
            fightAttribute.Add(FightAttribute.enIndattack, "indattack");//indAttack/直接伤害
            fightAttribute.Add(FightAttribute.enPhydefense, "phydefense");//phyDefense/力量防御力
            fightAttribute.Add(FightAttribute.enMagdefense, "magdefense");//magDefense/魔法防御力
            fightAttribute.Add(FightAttribute.enPhycritical, "phycritical");//phyCritical/力量攻击暴击率
            fightAttribute.Add(FightAttribute.enMagcritical, "magcritical");//magCritical/魔法攻击暴击率
            fightAttribute.Add(FightAttribute.enHit, "hit");//hit/命中
            fightAttribute.Add(FightAttribute.enDodge, "dodge");//dodge/回避
            fightAttribute.Add(FightAttribute.enBocking, "bocking");//bocking/格挡
            fightAttribute.Add(FightAttribute.enAttspeed, "attspeed");//攻击速度
            fightAttribute.Add(FightAttribute.enCastspeed, "castspeed");//施法速度
            fightAttribute.Add(FightAttribute.enCopymovespeed, "copymovespeed");//副本内移动速度
            fightAttribute.Add(FightAttribute.enTownmovespeed, "townmovespeed");//副本外移动速度
            fightAttribute.Add(FightAttribute.enMagresistance, "magresistance");//魔法免疫
            fightAttribute.Add(FightAttribute.enHprecover, "hprecover");//hprecover/hp恢复
            fightAttribute.Add(FightAttribute.enMprecover, "mprecover");//mprecover/mp恢复
            fightAttribute.Add(FightAttribute.enSpasticity, "spasticity");//spasticity/硬直值
            fightAttribute.Add(FightAttribute.enRigidity, "rigidity");//Rigidity/硬直率
            fightAttribute.Add(FightAttribute.enIcereinforce, "icereinforce");//ice-enhance/冰强化值
            fightAttribute.Add(FightAttribute.enIceresistance, "iceresistance");//ice-resistance/冰抗性
            fightAttribute.Add(FightAttribute.enFirereinforce, "firereinforce");//fireReinforce/火强化值
            fightAttribute.Add(FightAttribute.enFireresistance, "fireresistance");//fireresistance/火抗性
            fightAttribute.Add(FightAttribute.enLightreinforce, "lightreinforce");// lightReinforce/雷强化值
            fightAttribute.Add(FightAttribute.enLightresistance, "lightresistance");//lightresistance/雷抗性
            fightAttribute.Add(FightAttribute.enDarkreinforce, "darkreinforce");//darkreinforce/暗强化值
            fightAttribute.Add(FightAttribute.enDarkresistance, "darkresistance");//darkresistance/暗抗性
            fightAttribute.Add(FightAttribute.enCarryweight, "carryweight");//carryweight/负重 
            fightAttribute.Add(FightAttribute.enSuperrigidity, "superrigidity");//Superrigidity/霸体
            fightAttribute.Add(FightAttribute.enBleedresistance, "bleedresistance");//流血抗性
            fightAttribute.Add(FightAttribute.enIntoxresistance, "intoxresistance");//中毒抗性
            fightAttribute.Add(FightAttribute.enElecresistance, "elecresistance");//电击抗性
            fightAttribute.Add(FightAttribute.enScorchresistance, "scorchresistance");//灼烧抗性
            fightAttribute.Add(FightAttribute.enFrozenresistance, "frozenresistance");//冰冻抗性
            fightAttribute.Add(FightAttribute.enVertigoresistance, "vertigoresistance");//眩晕抗性
            fightAttribute.Add(FightAttribute.enTieresistance, "tieresistance");//束缚抗性
            fightAttribute.Add(FightAttribute.enSleepresistance, "sleepresistance");//沉睡抗性
            fightAttribute.Add(FightAttribute.enPetriresistance, "petriresistance");//石化抗性
            fightAttribute.Add(FightAttribute.enSensresistance, "sensresistance");//感官抗性
            fightAttribute.Add(FightAttribute.enSlowresistance, "slowresistance");//减速抗性
            fightAttribute.Add(FightAttribute.enChaosresistance, "chaosresistance");//混乱抗性
            fightAttribute.Add(FightAttribute.enCurseresistance, "curseresistance");//诅咒抗性
            fightAttribute.Add(FightAttribute.enDisarmresistance, "disarmresistance");//缴械抗性
            fightAttribute.Add(FightAttribute.enSunderresistance, "sunderresistance");//割裂抗性
            fightAttribute.Add(FightAttribute.enSilentresistance, "silentresistance");//沉默抗性
            fightAttribute.Add(FightAttribute.enDreadresistance, "dreadresistance");//恐惧抗性

            fightAttribute.Add(FightAttribute.enIgnorePhyAttack, "ignorephyattack");//物理伤害忽略
            fightAttribute.Add(FightAttribute.enIgnoreMagAttack, "ignoremagattack");//魔法伤害忽略
        }
    }

    public void AddSmithyInfo(long gmid)
    {
        // Adds an empty record only when none exists. An existing record for the gmid is kept
        // unchanged.
        if (!m_Smithyinfors.ContainsKey(gmid))
        {
            Smithy_Infor info = new Smithy_Infor(gmid);
            m_Smithyinfors.Add(gmid, info);
        }
    }

    public FightAttribute GetFightAttributeByName(string name)
    {
        InitFightAttribute();
        // Linear scan over the values using an exact, case-sensitive match. "hp" yields enHP,
        // while "HP" or an unknown name yields enEmptyAttr.
        Dictionary<FightAttribute, string>.Enumerator etor = fightAttribute.GetEnumerator();
        for (int i=0; i<fightAttribute.Count; i++)
        {
            etor.MoveNext();
            if (etor.Current.Value == name)
                return etor.Current.Key;
        }
        return FightAttribute.enEmptyAttr;
    }

    public FightAttribute GetFightAttributeByEnum(FightAttribute fa)
    {
        InitFightAttribute();
        // Returns the argument itself when it has a key string, else enEmptyAttr, so it filters
        // for mapped attributes.
        if (fightAttribute.ContainsKey(fa))
            return fa;
        return FightAttribute.enEmptyAttr;
    }

    public string GetNameByFightAttribute(FightAttribute fa)
    {
        InitFightAttribute();
        if (fightAttribute.ContainsKey(fa))
            return fightAttribute[fa];
        // Returns null for unmapped attributes. ReadFujiaInfo treats null or empty as an error and
        // skips that entry.
        return null;
    }

    public string GetHoleColorHex(int color)
    {
        // Values 0 to 4 each give a bracketed hex tag. Any other value returns an empty string.
        string outStr = string.Empty;
        switch (color)
        {
            //普通
            case 0:
                {
                    outStr = "[FF0000]";
                    break;
                }
            //优秀
            case 1:
                {
                    outStr = "[00FF00]";
                    break;
                }
            //极品
            case 2:
                {
                    outStr = "[FFC790]";
                    break;
                }
            //完美
            case 3:
                {
                    outStr = "[0000FF]";
                    break;
                }
            //史诗
            case 4:
                {
                    outStr = "[FFC823]";
                    break;
                }
            default:
                break;
        }
        return outStr;
    }

    /// <summary>
    /// 读取装备的附魔信息
    /// </summary>
    /// <param name="gmid"></param>
    /// <returns></returns>
    public string ReadInlayInfo(long gmid)
    {
        // A non-positive gmid returns null without touching the model.
        if (gmid <= 0)
            return null;

        if (epModel == null)
        {
            epModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }
        List<int> holeList = epModel.FindInlayInfo(gmid);
        if (holeList == null || holeList.Count == 0)
            return null;
        int listCount = holeList.Count;
        string outStr = string.Empty;
        for (int i = 0; i < listCount; ++i)
        {
            int typeId = holeList[i];
            // typeId is an int, so this call resolves to the ReadInlayInfo(int) overload rather
            // than the long one. The per-hole texts are joined with no separator.
            outStr += ReadInlayInfo(typeId);
        }
        return outStr;
    }

    /// <summary>
    /// 读取某个孔的附魔信息
    /// </summary>
    /// <param name="gmid"></param>
    /// <param name="hole"></param>
    /// <returns></returns>
    public string ReadInlayInfo(long gmid, int hole)
    {
        // Only holes 0 and 1 are accepted. A hole index past the end of the equipment's hole list
        // also returns null.
        if (gmid <= 0 || hole < 0 || hole > 1)
            return null;

        if (epModel == null)
        {
            epModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }
        List<int> holeList = epModel.FindInlayInfo(gmid);
        if (holeList == null || holeList.Count <= hole)
            return null;
        int typeId = holeList[hole];
        // Calls the same int overload, giving the text for the gem type in that one hole.
        return ReadInlayInfo(typeId);
    }

    /// <summary>
    /// 读取一颗附魔的信息，传入附魔的typeId
    /// </summary>
    /// <param name="typeId"></param>
    /// <returns></returns>
    public string ReadInlayInfo(int typeId)
    {
        if (typeId <= 0)
            return null;

        localItem item = null;
        string outStr = string.Empty;
        string sqlLine = "select * from type_gemappend where objectid=" + typeId;
        LocalConifg.getInstance().getLocalItem(sqlLine, out item);
        // Each row overwrites outStr instead of appending, so with several rows only the last
        // row's text is returned. With no rows the result is an empty string.
        while (null != item && item.read())
        {
            int attrType = item.getByColumnName("propertytype", -1);
            int attrIndex = item.getByColumnName("propertyindex", -1);
            //属性附魔
            if (attrType == 0)
            {
                // propertytype 0 means propertyindex is cast directly to the attribute enum.
                FightAttribute fAttr = (FightAttribute)attrIndex;
                string attr = GetNameByFightAttribute(fAttr);
                attr = Localization.Localize(attr);
                int value = item.getByColumnName("propertyvalue", -1);
                int valueType = item.getByColumnName("valuetype", -1);
                // Value 50 with valuetype 1 gives "<localized name> + 50%". Any other valuetype
                // adds no percent sign.
                outStr = attr + " + " + value;
                if (valueType == 1)
                    outStr = outStr.Insert(outStr.Length,"%");
            }
            else //buff附魔
            {
                // For a non-zero propertytype, propertyindex is a type_buff id and the text is
                // that buff's describe column. If no buff row is read, outStr keeps its previous
                // value.
                sqlLine = "select * from type_buff where id=" + attrIndex;
                localItem buffItem = null;
                LocalConifg.getInstance().getLocalItem(sqlLine, out buffItem);
                if (null != buffItem && buffItem.read())
                {
                    outStr = buffItem.getByColumnName("describe", string.Empty);
                }
                if (null != buffItem)
                    buffItem.close();
            }
        }
        if (null != item)
            item.close();
        return outStr;
    }

    public string ReadInlayInfo(PBMessage.GM_ExDressableData pdata)
    {
        // Takes the hole list from the message instead of the equipment model. Each entry goes
        // through the matching ReadInlayInfo overload, and the results are joined with no
        // separator.
        PBMessage.GM_ExGemInfo infor = pdata.gem;
        if (infor == null || infor.holeinfo == null || infor.holeinfo.Count == 0)
            return null;
        int holeCount = infor.holeinfo.Count;
        string outStr = string.Empty;
        for (int i = 0; i < holeCount; ++i)
        {
            outStr += ReadInlayInfo(infor.holeinfo[i]);
        }
        return outStr;
    }

    public string ReadFujiaInfo(PBMessage.GM_ExAppendAttr appendattr)
    {
        string outStr = string.Empty;
        if (appendattr == null || appendattr.attritem == null || appendattr.attritem.Count == 0)
            return outStr;
        for (int i = 0; i < appendattr.attritem.Count; i++)
        {
            // Goes through the singleton, which is this same instance. appendtype is cast to the
            // attribute enum.
            string valueStr = SmithyManager.GetInstance().GetNameByFightAttribute((FightAttribute)appendattr.attritem[i].appendtype);
            if (string.IsNullOrEmpty(valueStr))
            {
                // Unmapped attribute types are logged and skipped, so they add no line to the
                // output.
                Helper.Log("ReadAppendProperty Error !");
                continue;
            }

            valueStr = Localization.Localize(valueStr);

            // 数字附魔
            if (appendattr.attritem[i].valuetype == 0)
            {
                // Entries are joined with newlines. Valuetype 0 gives a line such as "<name> +10";
                // any other valuetype gives "<name> +10%".
                if (outStr != string.Empty)
                {
                    outStr = outStr + "\n" + valueStr + " +" + appendattr.attritem[i].value;
                }
                else
                {
                    outStr = valueStr + " +" + appendattr.attritem[i].value;
                }
            }
            else // 百分比附魔
            {
                if (outStr != string.Empty)
                {
                    outStr = outStr + "\n" + valueStr + " +" + appendattr.attritem[i].value + "%";
                }
                else
                {
                    outStr = valueStr + " +" + appendattr.attritem[i].value + "%";
                }
            }
        }
        return outStr;
    }

    /// <summary>
    /// 玩家换地图数据清理.
    /// </summary>
    public void ClearCache()
    {
        // Also drops fightAttribute, which InitFightAttribute rebuilds on next use.
        if (m_Smithyinfors != null)
            m_Smithyinfors.Clear();
        if (fightAttribute != null)
            fightAttribute = null;
        // Empties the dictionary but keeps it, unlike fightAttribute, which is set to null.
        if (playerReinforceDic != null)
            playerReinforceDic.Clear();
    }

    /// <summary>
    /// 身上身上可以精炼的装备数量
    /// </summary>
    /// <returns></returns>
    public int BodyWillRefineEquip()
    {
        // Checks equipped items against the EquipEssence count held in the consumable bag.
        Bag dressBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (dressBag == null)
            return 0;
        List<BagObject> bagObjList = dressBag.BagObjects;
        if (bagObjList == null || bagObjList.Count == 0)
            return 0;
        uint refineMaterial = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)StableGoodsId.EquipEssence, BagType.BT_Consumable);
        int count = 0;
        if (bagObjList != null && bagObjList.Count > 0)
        {
            for (int i = 0; i < bagObjList.Count; i++)
            {
                BagObject bp = bagObjList[i];
                if (bp == null)
                    continue;
                // Passing isMy true guarantees a record, so RefineInfo can be read even for
                // equipment with no forging data yet.
                Smithy_Infor refine = GetSmithyInforByGMID(bp.GMID, true);
                EquipInfo refineInfo = refine.RefineInfo;
                // The refine level is capped by the player's level, so an item at or above the
                // role level is skipped.
                if (refineInfo.Level >= FTPlayerLocal.roleInfo.m_Level)
                    continue; 
                int cost = 0;
                // The cost is for the next level. It stays 0 when the tables give no row, and a
                // cost of 0 never counts as affordable.
                Smithy_LocalTable.GetRefineCost(bp.ObjetType, refineInfo.Level + 1, ref cost);
                if (cost > 0 && cost <= refineMaterial)
                {
                    count++;
                    // Stops at the first affordable item, so the result is 0 or 1 rather than a
                    // full count.
                    break;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// 主角可以强化的属性数量.
    /// </summary>
    /// <returns></returns>
    public int PlayerWillRefinforce()
    {
        // The result is 0 or 1. The loop stops at the first entry that is below its max level and
        // whose consumeNum does not exceed the SoulStone count; for example, consumeNum 5 with 7
        // stones counts.
        if (playerReinforceDic == null || playerReinforceDic.Count == 0)
            return 0;
        uint comsumeMaterial = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)StableGoodsId.SoulStone, BagType.BT_Consumable);
        int count = 0;
        // The enumerator is advanced by hand Count times, so the dictionary must not change during
        // the loop.
        Dictionary<int, PropertyReinforce>.Enumerator itor = playerReinforceDic.GetEnumerator();
        for (int i = 0; i < playerReinforceDic.Count; i++)
        {
            itor.MoveNext();
            KeyValuePair<int, PropertyReinforce> pair = itor.Current;
            PropertyReinforce prop = pair.Value;
            if (prop != null && prop.consumeNum <= comsumeMaterial && prop.level < prop.GetMaxLevel())
            {
                count++;
                break;
            }
        }
        return count;
    }
}
