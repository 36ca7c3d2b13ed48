/*
 * Holds the gem system's client-side data shapes and a lazily created GemstoneSet singleton that
 * reads gem rows from the local game.db. GetGemstone builds a TypeObj_Gemstone from three lookups:
 * the type_gem row by id, the Type_Object from Local_Type_Object, and the type_gemappend row whose
 * objectid is that id. It then adds the type_gemcompose rows for the gem's rank.
 * GetSameRankGemstones builds the same shape for every other gem of one rank. The request structs
 * carry what the player chose, and GemstoneModel turns them into network messages;
 * GemstoneSet.ParmaChangeCost is set from a server reply and read before a conversion is sent.
 */
using System.Collections.Generic;

using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

//-----------data-----------//
public class GemChangeStruct
{
    /// <summary>
    /// Filled for a gem conversion and read by requestChangeGemstone, which sends stuffGemID as
    /// gemmeid and targetGemID as extrause.
    /// </summary>
    public int stuffGemID;       //消耗宝石ID
    public int targetGemID;      //目标宝石ID
    /// <summary>
    /// Kept unsigned; multiplying it by the int ParmaChangeCost promotes both to long, so the
    /// diamond check cannot overflow, e.g. cost 5 and 3 gems gives 15.
    /// </summary>
    public uint chooseNum;      //选择数量
}

/// <summary>
/// Compose request: stuffGemID and chooseNum become gemmeid and gemmenum, and needGold is sent as
/// extrause.
/// </summary>
public class GemComposeStruct
{
    public int stuffGemID;         //发送的合成的宝石
    public int chooseNum;           //发送的宝石数量
    /// <summary>
    /// 0 makes requestComposeGemstone show a confirm dialog first; the dialog's OK sets it to 1 and
    /// calls the request again, which then sends.
    /// </summary>
    public int bSureCompose;        //合成确认
    /// <summary>
    /// Shown in the confirm text and, when above 0, compared with the player's diamonds before
    /// sending.
    /// </summary>
    public int needGold;           //需要水晶
}

/// <summary>
/// State for picking a gem for one hole of one piece of equipment; requestBesetEquip sends
/// equip.GMID, holeIndex, holdGemTypeID and BesetType from it.
/// </summary>
public class GemListObj
{
    public bool bChooseNum = false;
    public int ListType;                //宝石列表界面类型
    public BagObject equip;              //镶嵌装备
    public int holeIndex;           //镶嵌孔洞编号
    /// <summary>
    /// Sent as the request flag; UnloadGemstoneFromEquip sets it to 1 and reuses the inlay request.
    /// </summary>
    public int BesetType;           //镶嵌还是卸载
    public int holdGemTypeID;           //镶嵌宝石类型 或者 显示的宝石类型
    public int chooseNum;           //选择数量

    /// <summary>
    /// One gem type id per hole; FixWaiteData treats values above 0 as filled holes and skips 0 or
    /// less.
    /// </summary>
    public List<int> allHoles = new List<int>();       //所有的孔
    public TypeObj_Gemstone curGemstone = null;       //结果宝石
    
    public int curShowLevel = -1;      //在合成界面点击物品进入列表时需要显示的宝石类型等级。
    /// <summary>
    /// FixWaiteData rebuilds this from the property index of each filled hole's type_gemappend row,
    /// so two holes sharing a property index add that index twice.
    /// </summary>
    public List<int> ignoreAppend = new List<int>();  //判断默认还是再次镶嵌使用(再次镶嵌属于孔洞加成重复的时候)

    public bool bCancle = true;       //默认为跳窗
}

//开窗口类
public class OpenHoldObj
{
    /// <summary>
    /// Request for opening equipment holes; requestOpenEquipHole sends GMID, holdStartIndex as the
    /// hole, needItemType, and bUseGold as the flag.
    /// </summary>
    public long GMID;    //可开启孔洞的装备
    public int maxHoleNum;    //可开启最大孔洞数量
    public int holdStartIndex;         //起始孔洞
    public int holdEndIndex;         //结束孔洞
    /// <summary>
    /// Same two-step gate as bSureCompose: 0 shows the cost dialog, and OK sets 1 and calls the
    /// request again.
    /// </summary>
    public int bSureOpen;             //是否确定打开界面
    public int needItemType;    //需要孔洞ID
    public int needItemCount;    //需要数量
    public int BagItemCount;  //背包中已有数量
    /// <summary>
    /// Checked against the player's diamonds only when above 0; a larger value opens the charge
    /// window instead of sending.
    /// </summary>
    public int needGold;  //需要钻石
    /// <summary>
    /// 1 makes the dialog quote needGold diamonds; any other value quotes needItemCount hole items.
    /// </summary>
    public int bUseGold;      //是否用钻石
}

/// <summary>
/// GetGemstone fills gemstoneObj, typeObj, appendObj and composeObjList, while GetSameRankGemstones
/// fills only the first three, so composeObjList, item and count may stay at their defaults.
/// </summary>
public class TypeObj_Gemstone
{
    public bool bGemstoneAble = true;   //需要屏蔽的一些东西
    public uint count;                //宝石数量
    public BagObject item = null;          //物品对象
    public GemstoneObj gemstoneObj = null; //宝石材料对象
    public GemstoneAppend appendObj = null;   //宝石属性对象
    /// <summary>
    /// Index 0 is a blank GemstoneComposeObj added before the table rows, so the rows start at
    /// index 1.
    /// </summary>
    public List<GemstoneComposeObj> composeObjList = null; //宝石合成材料所需要其他宝石表存储
    public Type_Object typeObj = null;
}
//--------------------/*勿删此行，亦勿修改*/---------------------//

public class GemstoneObj
{
    /// <summary>
    /// Mirrors one type_gem row, read by column name in GetGemStoneObjByID and
    /// GetSameRankGemstones.
    /// </summary>
    public int m_id;	//表中宝石ID
    public int m_gemRank;	//宝石等级
    public int m_colorType;	//宝石类型
    public int m_gemColor;	//宝石颜色
    public string m_gemIcon;	//宝石图标
    public int m_composedGemID;	//生成此宝石需要宝石ID
}
//--------------------/*勿删此行，亦勿修改*/---------------------//

public class GemstoneAppend
{
    /// <summary>
    /// Mirrors one type_gemappend row; rows are looked up by objectid, which is matched against a
    /// gem id.
    /// </summary>
    public int m_id;	//孔洞类型ID
    public int m_objectid;	//需要的对象ID
    public int m_propertytype;	//属性类型
    public int m_propertyindex;	//属性编号
    public int m_propertyvalue;	//属性数值
    public int m_valuetype;	//数值类型
}
//--------------------/*勿删此行，亦勿修改*/---------------------//

public class GemstoneComposeObj
{
    /// <summary>
    /// Mirrors one type_gemcompose row; rows are selected by gemrank, not by composeid.
    /// </summary>
    public int m_id;
    public int m_composeid;
    public int m_gemrank;
    public int m_gemnumber;
    public int m_gempro;
    public int m_costsilver;
    public int m_costgold;
}

//--------------------/*勿删此行，亦勿修改*/---------------------//
public class GemstoneSet
{
    /// <summary>
    /// Created on the first getInstance call and then returned on every later call.
    /// </summary>
    private static GemstoneSet m_Instance = null;
    /// <summary>
    /// Diamonds per gem for a conversion; stays 0 until DealSocket_GettedGemstoneParam stores the
    /// server's value, which OpenGenstoneUI requests each time the window opens.
    /// </summary>
    private static int m_ParmaChangeCost = 0;
    public static readonly int commonOpenHoleItem = 1306530036;   //common   普通宝石的开孔宝石    
    public static readonly int fineOpenHoleItem = 1306530039;   //fine     精致宝石的开孔宝石
    public static GemstoneSet getInstance()
    {
        if (m_Instance == null)
            m_Instance = new GemstoneSet();

        return m_Instance;
    }

    public static int ParmaChangeCost
    {
        get
        {
            return m_ParmaChangeCost;
        }
        set
        {
            m_ParmaChangeCost = value;
        }
    }
	//宝石
    public TypeObj_Gemstone GetGemstone(uint id)
    {
        // Both the type_gem row and the type_gemappend row are required, else null is returned; a
        // missing Type_Object or compose list only leaves that field null.
        TypeObj_Gemstone temp = new TypeObj_Gemstone();
		
		//获取宝石材料对象
        GemstoneObj gemObj = GetGemStoneObjByID(id);
        if (gemObj == null) 
			return null;
        
        temp.gemstoneObj = gemObj;
        
        //获取宝石属性对象
        Type_Object obj = Local_Type_Object.getInstance().GetObj(id);
        if (obj != null)
        {
            temp.typeObj = obj;
        }
        
        //获取宝石强化附魔表
        GemstoneAppend appendObj = GetGemStoneAppendObjByID(id);
        if (appendObj == null) 
			return null;
        
        temp.appendObj = appendObj;
        
        //获取宝石合成所需其他材料表
        List<GemstoneComposeObj> composeObjList = GetGemStoneComposeObjListByID((uint)gemObj.m_gemRank);
        if (composeObjList != null)
        {
            temp.composeObjList = composeObjList;
        }
        return temp;
    }
	
    public GemstoneObj GetGemStoneObjByID(uint id)
    {
        // game.db is opened on each lookup; on failure an error is logged and null returned, the
        // same result as when no row matches.
        LocalConifg conifg = LocalConifg.getInstance();
        if (!conifg.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }
        
        localItem item;
        string sql = "select * from type_gem where id = "+id.ToString();
        // Only the first matching row is read.
        if (conifg.getLocalItem(sql, out item) && item.read())
        {
            GemstoneObj temp = new GemstoneObj();
            temp.m_id = item.getByColumnName("id", 0);
            temp.m_gemRank = item.getByColumnName("gemrank", 0);
            temp.m_colorType = item.getByColumnName("colortype", 0);
            temp.m_gemColor = item.getByColumnName("gemcolor", 0);
            temp.m_gemIcon = item.getByColumnName("gemicon", string.Empty);
            temp.m_composedGemID = item.getByColumnName("composedgemid", 0);
            item.close();

            return temp;
        }

        return null;

    }
	
    public GemstoneAppend GetGemStoneAppendObjByID(uint id)
    {
       
        LocalConifg conifg = LocalConifg.getInstance();
        if (!conifg.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }
        
        localItem item;
        string sql = "select * from type_gemappend where objectid = " + id.ToString();
        if (conifg.getLocalItem(sql, out item) && item.read())
        {
            GemstoneAppend temp = new GemstoneAppend();
            temp.m_id = item.getByColumnName("id", 0);
            temp.m_objectid = item.getByColumnName("objectid", 0);
            temp.m_propertytype = item.getByColumnName("propertytype", 0);
            temp.m_propertyindex = item.getByColumnName("propertyindex", 0);
            temp.m_propertyvalue = item.getByColumnName("propertyvalue", 0);
            temp.m_valuetype = item.getByColumnName("valuetype", 0);
            item.close();

            return temp;
        }

        return null;
    }

    public List<GemstoneComposeObj> GetGemStoneComposeObjListByID(uint composeid)
    {
        List<GemstoneComposeObj> list = new List<GemstoneComposeObj>();

        LocalConifg conifg = LocalConifg.getInstance();
        if (!conifg.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }

        localItem item;
        string sql = "select * from type_gemcompose where gemrank = " + composeid.ToString();
        conifg.getLocalItem(sql, out item);

        // The blank entry goes in before any row, so a rank with no rows still returns a list of
        // one item.
        list.Add(new GemstoneComposeObj());
        while (item.read())
        {
            GemstoneComposeObj temp = new GemstoneComposeObj();
            temp.m_id = item.getByColumnName("id", 0);
            temp.m_composeid = item.getByColumnName("composeid", 0);
            temp.m_gemrank = item.getByColumnName("gemrank", 0);
            temp.m_gemnumber = item.getByColumnName("gemnumber", 0);
            temp.m_gempro = item.getByColumnName("gempro", 0);
            temp.m_costsilver = item.getByColumnName("costsilver", 0);
            temp.m_costgold = item.getByColumnName("costgold", 0);
            list.Add(temp);
        }
        item.close();

        return list;
    }

    //同等级的其他宝石
    public List<TypeObj_Gemstone> GetSameRankGemstones(TypeObj_Gemstone tarGem)
    {
        List<TypeObj_Gemstone> list = new List<TypeObj_Gemstone>();
        // A null gem, or one without gemstoneObj, yields an empty list, while a failed open of
        // game.db yields null.
        if (tarGem != null && tarGem.gemstoneObj != null)
        {
            LocalConifg conifg = LocalConifg.getInstance();
            if (!conifg.open("game.db"))
            {
                Helper.LogError("open local game.db failed");
                return null;
            }

            localItem item;
            string sql = "select * from type_gem where gemrank = " + tarGem.gemstoneObj.m_gemRank.ToString();
            conifg.getLocalItem(sql, out item);
            while (item.read())
            {
                GemstoneObj gemObj = new GemstoneObj();
                gemObj.m_id = item.getByColumnName("id", 0);
                gemObj.m_gemRank = item.getByColumnName("gemrank", 0);
                gemObj.m_colorType = item.getByColumnName("colortype", 0);
                gemObj.m_gemColor = item.getByColumnName("gemcolor", 0);
                gemObj.m_gemIcon = item.getByColumnName("gemicon", string.Empty);
                gemObj.m_composedGemID = item.getByColumnName("composedgemid", 0);

                // The target itself is left out by id; appendObj and typeObj may each be null for
                // a gem without those rows.
                if (gemObj.m_id != tarGem.gemstoneObj.m_id)
                {
                    TypeObj_Gemstone temp = new TypeObj_Gemstone();
                    temp.gemstoneObj = gemObj;
                    temp.appendObj = GetGemStoneAppendObjByID((uint)gemObj.m_id);
                    temp.typeObj = Local_Type_Object.getInstance().GetObj((uint)gemObj.m_id);
                    list.Add(temp);
                }
            }
            item.close();
        }

        return list;
    }

    //成功率颜色
    public static string GetSuccessColor(int num)
    {
        // Thresholds run from high to low and the first match wins: 100 or more, 80 to 99, 60 to
        // 79, 40 to 59, and anything lower including negatives; e.g. 85 returns 00fffc. Each
        // result is a six-digit RGB hex string with no leading mark.
        if (num >= 100)
            return "00ee00";
        if (num >= 80)
            return "00fffc";
        if (num >= 60)
            return "ba00ff";
        if (num >= 40)
            return "ff9600";

        return "FF0000";
    }
}
