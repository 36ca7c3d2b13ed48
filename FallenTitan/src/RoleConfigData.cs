/*
 * Loads and caches per-role configuration for characters, keyed either by resource name or by
 * numeric type id. loadXmlData reads a role XML from the asset bundles and caches its root element
 * and its collider sets per EquipMotionType, which getXmlData and getWeaponInfo then read.
 * loadRoleData builds a RoleConfig from the local tables type_role_show, type_role_module_info and
 * type_role_module_collider, fills the gaps from the role XML, and stores it for getRoleData. Both
 * loaders are coroutines run on the scene manager, and their getters return null or false until
 * the matching load has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Reached only through singleton(); all caches live on that one instance, and nothing in this
/// class removes entries from them.
/// </summary>
class RoleConfigData
{
	private static RoleConfigData m_Singleton;

	/// <summary>
	/// Root XML element of each role file loaded by loadXmlData, keyed by the resName passed in
	/// rather than by the file path.
	/// </summary>
	private Dictionary<string, XmlElement> m_CacheData;

	private static Dictionary<string,int> uc;
	private RoleConfigData()
	{
		m_CacheData = new Dictionary<string,XmlElement>();
	}

	/// <summary>
	/// Created lazily on first call with no locking; the coroutines that use it run on Unity's main
	/// thread.
	/// </summary>
	public static RoleConfigData singleton()
	{
		if (m_Singleton == null)
		{
			m_Singleton = new RoleConfigData();
		}
		return m_Singleton;
	}

	/// <summary>
	/// Returns null both for a name never loaded and for one whose load has not completed yet,
	/// because the cache entry is added only after the XML is parsed.
	/// </summary>
	public XmlElement getXmlData(string resName)
	{
		XmlElement result = null;
		if (m_CacheData.TryGetValue(resName, out result))
		{
			return result;
		}

		return null;
	}

	/// <summary>
	/// Collider sets from loadXmlData, keyed by resName and then by EquipMotionType. A name whose
	/// file had no non-empty set gets no entry, so getWeaponInfo returns false for it.
	/// </summary>
	Dictionary<string, Dictionary<EquipMotionType, List<WeaponInfo>>> m_CacheWeaponData = new Dictionary<string, Dictionary<EquipMotionType, List<WeaponInfo>>>();

	/// <summary>
	/// Coroutine: callers must wait for it to finish before calling getXmlData or getWeaponInfo. A
	/// name that is already cached returns at once without reloading. A missing asset logs an error
	/// and caches nothing, so a later call tries again.
	/// </summary>
	public IEnumerator loadXmlData(string resName)
	{
		//已经有了，直接返回
		if (m_CacheData.ContainsKey(resName))
			yield break;

		//找到对应的文件目录
		string cfgFileName = "text/roleCfg/" + resName + ".xml";
		//读取文件

		GTResourceManager.ObjectHolder xmlHolder = new GTResourceManager.ObjectHolder();
		// Waits for the asynchronous bundle load; the holder's obj is filled in by the load or
		// left null on failure.
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(xmlHolder,cfgFileName, typeof(TextAsset)));
		//设置数据
		if (xmlHolder.obj == null)
		{
			Helper.LogError("RoleConfigData::loadXmlData error, res name=" + resName);
			yield break;
		}

		//copy result
		TextAsset asset = xmlHolder.obj as TextAsset;
		// Another call for the same name may have finished during the yield, which is why the
		// cache is checked again after parsing; the later caller then stops without rebuilding
		// weapon data.
		XmlDocument xml = new XmlDocument();
		// This parse has no try block, so malformed XML ends the coroutine with an exception and
		// nothing is cached.
		xml.LoadXml(asset.text);
		//缓存
		if (!m_CacheData.ContainsKey(resName))
			m_CacheData.Add(resName, xml.DocumentElement);
		else
			yield break;
		
		//添加机甲数据
		Dictionary<EquipMotionType, List<WeaponInfo>> weaponInfo = new Dictionary<EquipMotionType, List<WeaponInfo>>();
		// Only direct children of the root named weaponSet, flyers or colliders are used here; any
		// other child is ignored.
		foreach (XmlNode child in xml.DocumentElement.ChildNodes)
		{
			if (child.Name == "weaponSet")
			{
				XmlElement weaponSetData = child as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				// The type attribute must name an EquipMotionType member exactly, or Enum.Parse
				// throws. Each set's type becomes a key in weaponInfo, so two sets of one type, or
				// a MGT_SingleHand set next to a colliders block, make Add throw.
				EquipMotionType type = (EquipMotionType)Enum.Parse(typeof(EquipMotionType), weaponSetData.GetAttribute("type"));
				foreach (XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					// Children without colliderNode still add a WeaponInfo with default fields.
					// When colliderNode is present, size and center are always read, while offset,
					// rotation and name are optional.
					if (weaponData.HasAttribute("colliderNode"))
					{
						weapon.colliderNode = weaponData.GetAttribute("colliderNode");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if (weaponData.HasAttribute("colliderOffset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("colliderOffset"));
						if (weaponData.HasAttribute("colliderRotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("colliderRotation"));
						if (weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}

					weapons.Add(weapon);
				}

				// Empty sets are dropped, so each type key maps to at least one entry.
				if (weapons.Count != 0)
					weaponInfo.Add(type, weapons);
			}
			else if (child.Name == "flyers")
			{
				//cache fly data
				FlyerManager.singleton().addRoleFlyerData(child as XmlElement, resName);
			}
			//compatible with the monster
			else if (child.Name == "colliders")
			{
				// Layout with no type attribute: it is always filed under MGT_SingleHand and reads
				// nodeName, offset and rotation instead of colliderNode, colliderOffset and
				// colliderRotation.
				XmlElement weaponSetData = child as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				EquipMotionType type = EquipMotionType.MGT_SingleHand;
				foreach (XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if (weaponData.HasAttribute("nodeName"))
					{
						weapon.colliderNode = weaponData.GetAttribute("nodeName");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if (weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if (weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if (weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}

					weapons.Add(weapon);
				}
				if (weapons.Count != 0)
					weaponInfo.Add(type, weapons);
			}
		}
        // Stored only when at least one set was found.
        if (weaponInfo.Count != 0) {
			m_CacheWeaponData.Add(resName, weaponInfo);
		}
	}

	/// <summary>
	/// RoleConfig cache shared by loadRoleData and getRoleData, keyed by type id.
	/// </summary>
	private Dictionary<int, RoleConfig> m_ConfigData = new Dictionary<int, RoleConfig>();

	/// <summary>
	/// Maps a type id to a CharacterType by range; the checks run in order and each range is
	/// half-open. For example, 205000 gives CT_Machine, 1150000 gives CT_Npc and 1606415000 gives
	/// CT_Pet. Ids outside every range log an error and fall back to CT_Monster. loadRoleData uses
	/// this when the table has no row for the id.
	/// </summary>
	public static CharacterType getAssertRoleType(int typeId)
	{
		if (typeId >= 1000000 && typeId < 1100000)
			return CharacterType.CT_Player;
		else if (typeId >= 1100000 && typeId < 1200000)
			return CharacterType.CT_Npc;
		else if (typeId >= 1200000 && typeId < 1400000)
			return CharacterType.CT_Monster;
		else if (typeId >= 1606410001 && typeId < 1606420000)
			return CharacterType.CT_Pet;
		else if (typeId >= 1500000 && typeId < 1600000)
			return CharacterType.CT_Mount;
		else if (typeId >= 1600000 && typeId < 1700000)
			return CharacterType.CT_Obstacles;
		else if (typeId >= 1700000 && typeId < 1800000)
			return CharacterType.CT_Machine;
		else if (typeId >= 190000 && typeId < 200000)
			return CharacterType.CT_Monster;
		else if (typeId >= 200000 && typeId < 210000)
			return CharacterType.CT_Machine;
		else if (typeId >= 210000 && typeId < 220000)
			return CharacterType.CT_Monster;
		else if (typeId >= 220000 && typeId < 230000)
			return CharacterType.CT_Summoning;
		else if (typeId >= 2000000 && typeId < 2100000)
			return CharacterType.CT_Machine;
		else if (typeId >= 2400000 && typeId < 3000000)
			return CharacterType.CT_Monster;
		else if (typeId >= 3000000 && typeId < 3100000)
			return CharacterType.CT_Machine;

		Helper.LogError("role config data getAssertRoleType error,no character type id:" + typeId);
        return CharacterType.CT_Monster;
	}

    /// <summary>
    /// Turns the four player class ids into their resource names and any other id into its decimal
    /// text, so 1000001 gives "mage" and 1250003 gives "1250003". loadRoleData uses the result both
    /// as the XML file name and as the fallback model name.
    /// </summary>
    public static string typeidToString(int typeId)
    {
        switch (typeId)
        {
			case 1000000:
				return "warrior";
			case 1000001:
				return "mage";
			case 1000002:
				return "archer";
			case 1000003:
				return "pastor";
			default:
				return typeId.ToString();
        }
    }

	/// <summary>
	/// Inverse of typeidToString: the four class names map back to their ids and any other string
	/// is parsed as an integer, so "1250003" gives 1250003. Text that does not parse, or overflows
	/// Int32, is logged and returns 0.
	/// </summary>
	public static int stringToTypeid(string str)
	{
		switch(str)
		{	
		case "warrior":
			return 1000000;
		case "mage":
			return 1000001;
		case "archer":
			return 1000002;
		case "pastor":
			return 1000003;
		default:
			int id;
			try{
				id = System.Convert.ToInt32(str);
			}catch(System.Exception e){
				Helper.LogError("role config data stringToTypeid error,str is valid= " + e.ToString());
				id = 0;
			}
			return id;
		}
	}

	private float logCodeExeTime(float lastTime, string logStr)
	{
		return Time.realtimeSinceStartup;
	}

	//EXE中，此方法只会被有角色的脚本调用
	public IEnumerator loadRoleData(int typeId)
	{
		//如果已经加载过了，不用加载
		if (m_ConfigData.ContainsKey(typeId))
		{
			// Only completed loads are detected. A second call made while a load for the same id
			// is still running starts its own load, and whichever finishes later is dropped by the
			// final ContainsKey check.
			yield break;
		}
		// The local tables are read first. The role XML then fills only fields the tables left at
		// zero and collider types they did not supply, and it is the sole source of motions,
		// skills, flyers and ai. The config is cached only at the very end, so a missing or
		// unparsable XML leaves nothing cached and a later call repeats the whole load.
		string typeResName = typeidToString(typeId);
		//创建数据
		RoleConfig config = new RoleConfig();
		config.typeId = typeId;

		//读取数据表数据
		string sql = "select * from type_role_show where id=" + typeId;
		localItem localitem = null;
		LocalConifg.getInstance().getLocalItem(sql, out localitem);
		// Everything in this branch depends on the show-table row; read() is false when the query
		// returned none.
		if (localitem != null && localitem.read())
		{
			config.name = localitem.getByColumnName("name", string.Empty);
			string chTypeStr = localitem.getByColumnName("type", string.Empty);
			if (!string.IsNullOrEmpty(chTypeStr))
			{
				 // The column must hold a CharacterType member name such as CT_Npc, or Enum.Parse
				 // throws. An empty column is logged and treated as CT_Monster.
				 config.type = (CharacterType)Enum.Parse(typeof(CharacterType), chTypeStr);
			}
			else
			{
				//表没配置
				Helper.Log("type_role_show table data error,role type is wrong!id=" + typeId);
				config.type = CharacterType.CT_Monster;
			}

			int resId = localitem.getByColumnName("module_id", 0);
			//模型库没配
			if (resId == 0)
				Helper.Log("type_role_show table data error,resid is null!id=" + typeId);
			//模型id和模型资源名称一致，后续别的地方不用单独读入别的库了
			config.moduleRes = resId.ToString();
			// module_id doubles as the model resource name, so 0 (unset) becomes an empty
			// moduleRes. That makes modulePath point at the NoSeeRole placeholder prefab.
			if (string.IsNullOrEmpty(config.moduleRes) || config.moduleRes == "0")
				config.moduleRes = string.Empty;

			config.textureRes = localitem.getByColumnName("texture", string.Empty);
			config.commonAi = localitem.getByColumnName("ai_id", 0);
			// Scale is stored in ten-thousandths: 15000 gives 1.5, and a missing column defaults
			// to 10000, which gives 1.0.
			int intScale = localitem.getByColumnName("scale", 10000);
			config.scale = intScale / 10000f;

			// Integer flags: any non-zero value is true. collider defaults to 1, so a role has
			// collision unless the table sets it to 0.
			int toilet = localitem.getByColumnName("toilet", 0);
			config.toilet = toilet == 0? false : true;
			int unmatched = localitem.getByColumnName("unmatched", 0);
			config.unmatched = unmatched == 0? false : true;
			int collider = localitem.getByColumnName("collider", 1);
			config.collider = collider == 0? false : true;
			

			//模型数据
			sql = "select * from type_role_module_info where id='" + resId + "'";
			// height, width and die_type come from the module row. If that row is missing they
			// stay 0, and height and width may then come from the XML capsule attributes.
			localitem = null;
			LocalConifg.getInstance().getLocalItem(sql, out localitem);
			if (localitem != null && localitem.read())
			{
				config.height = localitem.getByColumnName("height", 0.0f);
				config.width  = localitem.getByColumnName("width", 0.0f);
				config.dieType = localitem.getByColumnName("die_type", 0);
			}

			//碰撞区域数据
			sql = "select * from type_role_module_collider where module_id=" + resId;
			localitem = null;
			LocalConifg.getInstance().getLocalItem(sql, out localitem);
			List<WeaponInfo> weapons = new List<WeaponInfo>();
			// Every collider row for the module goes into a single MGT_SingleHand group, and rows
			// without node_name still add a default WeaponInfo. Once this key is present, an XML
			// weaponSet of that type and any colliders block are skipped later.
			EquipMotionType groupType = EquipMotionType.MGT_SingleHand;
			while (localitem != null && localitem.read())
			{
				WeaponInfo weapon =  new WeaponInfo();
				if (!string.IsNullOrEmpty(localitem.getByColumnName("node_name", string.Empty)))
				{
					weapon.colliderNode = localitem.getByColumnName("node_name", string.Empty);
					weapon.colliderSize = Helper.stringToVector3(localitem.getByColumnName("size", string.Empty));
					weapon.colliderCenter = Helper.stringToVector3(localitem.getByColumnName("center", string.Empty));
					if(!string.IsNullOrEmpty(localitem.getByColumnName("offset", string.Empty)))
						weapon.colliderOffset = Helper.stringToVector3(localitem.getByColumnName("offset", string.Empty));
					if(!string.IsNullOrEmpty(localitem.getByColumnName("rotation", string.Empty)))
						weapon.colliderRotation = Helper.stringToVector3(localitem.getByColumnName("rotation", string.Empty));
					weapon.name = localitem.getByColumnName("name", string.Empty);
				}

				weapons.Add(weapon);
			}
			if (weapons.Count != 0)
				config.colliders.Add(groupType, weapons);

		}
		else
		{
			// No show row: player ids (1000000 to 1099999) skip the warning. The typeidToString
			// name stands in for both name and model, so 1000001 uses "mage", and the character
			// type comes from the id ranges.
			if (!(typeId >= 1000000 && typeId < 1100000))
				Helper.LogWarning("role config data warning!there is no role show data in table!typeid = " + typeId);
			config.name = typeResName;
			config.moduleRes = typeResName;
			config.type = getAssertRoleType(typeId);
		}

		//加载表数据，把没表格化的数据补充完整	先读表
		//找到对应的文件目录
		string cfgFileName = "text/roleCfg/" + typeResName + ".xml";
		//读取文件
		GTResourceManager.ObjectHolder xmlHolder = new GTResourceManager.ObjectHolder();

		// Loads the same text/roleCfg path that loadXmlData builds for a name, but the result is
		// parsed separately here and not added to m_CacheData.
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(xmlHolder,cfgFileName, typeof(TextAsset)));

		//设置数据
		if (xmlHolder.obj == null)
		{
			Helper.LogError("RoleConfigData::loadXmlData error, res typeid=" + typeId 
			                + ",xmlName=" + typeResName);
			yield break;
		}

		//copy result
		TextAsset asset = xmlHolder.obj as TextAsset;
		XmlDocument xml = new XmlDocument();

		// A parse failure is caught and logged, and the coroutine then ends without caching this
		// config.
		try
		{
		xml.LoadXml(asset.text);
		}
		catch
		{
			Helper.LogError("parse role xml error!res name=" + cfgFileName);
			yield break;
		}

		//加载角色通用属性，这些属性是如果相应的表字段没读到的话就给一个默认值
		XmlElement xmlData = xml.DocumentElement;
		// Root attributes act only as defaults, each applied when the table left the field at 0.
		// buffId is not read from any table here, so the XML is its only source.
		if (config.height == 0 && xmlData.HasAttribute("capsuleHeight"))
			config.height = System.Convert.ToSingle(xmlData.GetAttribute("capsuleHeight"));
		if (config.width == 0 && xmlData.HasAttribute("capsuleWidth"))
			config.width = System.Convert.ToSingle(xmlData.GetAttribute("capsuleWidth"));
		if (config.commonAi == 0 && xmlData.HasAttribute("ai"))
			config.commonAi = System.Convert.ToInt32(xmlData.GetAttribute("ai"));
		if (config.buffId == 0 && xmlData.HasAttribute("buffId"))
			config.buffId = System.Convert.ToInt32(xmlData.GetAttribute("buffId"));

		//child:data,animation,weaponsets
		foreach (XmlNode child in xml.DocumentElement.ChildNodes)
		{
			if (child.Name == "weaponSet")
			{
				//此武器信息需要读表，先读表，如果表有的话就不用读本地了
				XmlElement weaponSetData = child as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				EquipMotionType type = (EquipMotionType)Enum.Parse(typeof(EquipMotionType), weaponSetData.GetAttribute("type"));
				// A type already filled from the collider table wins; the XML set is skipped, not
				// merged.
				if (config.colliders.ContainsKey(type))
					continue;
				//遍历weaponset
				foreach (XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if (weaponData.HasAttribute("colliderNode"))
					{
						weapon.colliderNode = weaponData.GetAttribute("colliderNode");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if (weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if (weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if (weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}

					weapons.Add(weapon);
				}
				if (weapons.Count != 0)
					config.colliders.Add(type, weapons);
			}
			//end to weaponset
			else if (child.Name == "flyers")
			{
				//此数据为表格数据优先，次本地数据
				config.flyers = child as XmlElement;

				//cache fly data
				FlyerManager.singleton().addRoleFlyerData(child as XmlElement, typeResName);
			}
			//to compatible the monster
			else if (child.Name == "colliders")
			{
				XmlElement weaponSetData = child as XmlElement;
				List<WeaponInfo> weapons = new List<WeaponInfo>();
				//不兼容老的格式，新格式去掉type属性
				EquipMotionType type = EquipMotionType.MGT_SingleHand;
				// The colliders block always maps to MGT_SingleHand, so it is skipped whenever the
				// table supplied collider rows.
				if (config.colliders.ContainsKey(type))
					continue;
				foreach (XmlNode weaponChild in weaponSetData.ChildNodes)
				{
					XmlElement weaponData = weaponChild as XmlElement;
					WeaponInfo weapon = new WeaponInfo();
					if (weaponData.HasAttribute("nodeName"))
					{
						weapon.colliderNode = weaponData.GetAttribute("nodeName");
						weapon.colliderSize = Helper.stringToVector3(weaponData.GetAttribute("colliderSize"));
						weapon.colliderCenter = Helper.stringToVector3(weaponData.GetAttribute("colliderCenter"));
						if (weaponData.HasAttribute("offset"))
							weapon.colliderOffset = Helper.stringToVector3(weaponData.GetAttribute("offset"));
						if (weaponData.HasAttribute("rotation"))
							weapon.colliderRotation = Helper.stringToVector3(weaponData.GetAttribute("rotation"));
						if (weaponData.HasAttribute("name"))
							weapon.name = weaponData.GetAttribute("name");
					}

					weapons.Add(weapon);
				}
				if (weapons.Count != 0)
					config.colliders.Add(type, weapons);
			}
			else if (child.Name == "roleMotions")
			{
				//动作数据读文件
				config.motions = child as XmlElement;
			}
			else if (child.Name == "skills")
			{
				//技能数据读文件
				config.skills = child as XmlElement;
			}
            else if(child.Name=="ai")
            {
                config.ai = child as XmlElement;
            }
		}

		// A missing roleMotions child is only logged; the config is still cached, so getRoleData
		// can return one whose motions is null.
		if (config.motions == null)
		{
			Helper.LogError("catch error!!!!!!!animation data is null!!!!!!!!!!typeid=" + typeId);
		}

		//cache config data
		if (!m_ConfigData.ContainsKey(typeId))
			m_ConfigData.Add(typeId, config);
	}

	/// <summary>
	/// Returns null until loadRoleData for this id has completed successfully.
	/// </summary>
	public RoleConfig getRoleData(int typeId)
	{
		RoleConfig result = null;
		if (m_ConfigData.TryGetValue(typeId, out result))
		{
			return result;
		}
		
		return null;
	}

	/// <summary>
	/// Reads only data cached by loadXmlData under assertName, not the colliders of a RoleConfig.
	/// outData is always a new list: empty when the name or motion group is missing (the method
	/// then returns false), otherwise a fresh list of the cached entries, so changing the list does
	/// not change the cache.
	/// </summary>
	public bool getWeaponInfo(string assertName, EquipMotionType motionGroup, out List<WeaponInfo> outData)
	{
		List<WeaponInfo> data = new List<WeaponInfo>();
		outData = new List<WeaponInfo>();
		Dictionary<EquipMotionType, List<WeaponInfo>> cacheData = null;
		if (!m_CacheWeaponData.TryGetValue(assertName, out cacheData))
			return false;
		
		if (!cacheData.TryGetValue(motionGroup, out data))
			return false;
		
		foreach (WeaponInfo weapon in data)
		{
			outData.Add(weapon);
		}

		return true;
	}
}

//in the game, YOU SHOULD NEVER CHANGED THISE VALUES,
//THESE ARE THE CONFIG DATA FROM THE TABLE,IF YOU CHANGED HERE
//YOU WILL CHANGED THE TABLE FILE,THE TABLE FILE MAYBE BEEN CHANGED BY A TOOL
//WHICH MEAN YOUR CHANGES WILL BE COVER!!!
public class RoleConfig
{
	//data
	public int typeId;
	public string name;
	/// <summary>
	/// Selects the folder that modulePath and texturePath use.
	/// </summary>
	public CharacterType type;
	public int commonAi;
	public bool toilet;
	public bool unmatched;		//不挡视线
	public int buffId;		//buffId
	/// <summary>
	/// Capsule size; 0 means unset and lets loadRoleData take the XML capsule attributes.
	/// </summary>
	public float height;
	public float width;
	//骨骼参数
	public float scale = 1.0f;
	//碰撞参数
	public bool collider = true;
	//动作列表
	public XmlElement motions;
	//技能列表
	public XmlElement skills;
	//挂点特效配置
	public XmlElement flyers;
	//角色AI，目前只有Monster和Pet用该数据
	public XmlElement ai;
	//死亡类型
	public int dieType;
	//机甲碎片数据
	public Dictionary<EquipMotionType, List<WeaponInfo>> colliders = new Dictionary<EquipMotionType, List<WeaponInfo>>();
    /// <summary>
    /// Model resource name. loadRoleData sets it to the module id text, to the typeidToString name,
    /// or to empty when the module id is 0.
    /// </summary>
    public string moduleRes
	{
		get;set;
	}

    /// <summary>
    /// Builds the prefab path from type and moduleRes: a CT_Monster with moduleRes "1234" gives
    /// anim/monster/base/1234/1234.prefab. An empty moduleRes returns anim/NoSeeRole.prefab
    /// whatever the type. A type with no case, such as CT_Mount, logs an error and gives
    /// anim/1234/1234.prefab.
    /// </summary>
    public string modulePath
    {
        get
        {
            string path = "anim/";
            if (string.IsNullOrEmpty(moduleRes))
                return path+"NoSeeRole.prefab";
            switch(type)
            {	
			case CharacterType.CT_Player:
				path += "character/";
				break;
			case CharacterType.CT_Monster:
				path += "monster/base/";
				break;
			case CharacterType.CT_Npc:
				path += "npc/";
				break;
			case CharacterType.CT_Obstacles:
				path += "obstacles/";
				break;
			case CharacterType.CT_Machine:
				path += "machine/";
				break;
			case CharacterType.CT_Summoning:
				path += "summoning/";
				break;
			case CharacterType.CT_Pet:
				path += "pet/";
				break;
			default:
				Helper.LogError("modeule path error,not exists type!show id=" + typeId + ",type=" + type);
				break;
            }
            path = path + moduleRes + "/" + moduleRes + ".prefab";
            return path;
        }
    }

	public string textureRes
	{
		get;set;
	}

	/// <summary>
	/// Builds the texture path from type and textureRes: a CT_Monster with textureRes "abc" gives
	/// anim/monster/texture/abc.png. CT_Summoning and CT_Pet have no case here, so they log an
	/// error and get anim/texture/abc.png. Unlike modulePath, there is no check for an empty name.
	/// </summary>
	public string texturePath
	{
		get
		{
			string path = "anim/";
			switch(type)
			{	
			case CharacterType.CT_Player:
				path += "character/t";
				break;
			case CharacterType.CT_Monster:
				path += "monster/";
				break;
			case CharacterType.CT_Npc:
				path += "npc/";
				break;
			case CharacterType.CT_Obstacles:
				path += "obstacles/";
				break;
			case CharacterType.CT_Machine:
				path += "machine/";
				break;
			default:
				Helper.LogError("texture path error,not exists type!show id=" + typeId + ",type=" + type);
				break;
			}
			path = path + "texture/" + textureRes + ".png";
			return path;
		}
	}
}
