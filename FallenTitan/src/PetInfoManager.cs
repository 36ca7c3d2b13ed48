/*
 * Keeps the client-side cache of the player's pets and the list of fragment items that compose
 * pets, and answers UI questions from them together with lookups in the local game.db tables. The
 * constructor builds the icon-name map and loads the fragment list once. Server pet data arrives
 * through UpdateRecievePetInfo and AddNewPet and is keyed by pet type id. Whether a fragment can
 * compose or advance a pet depends on three things: whether the pet is already in the cache, how
 * many of that fragment are in the bag, and the chipnum the table asks for at the next rise level.
 * That one check drives both the ordering of the fragment list and the red marker on the main pet
 * button. The class also holds the chosen pet id, the pending change message and the open pet
 * dialog window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
  
public class PetInfoManager
{
	//所有宠物信息
	private static PetInfoManager m_istance;
	/// <summary>
	/// Keyed by PetInfo.typeid, the server's petid rather than gmid, so there is at most one entry
	/// per pet type, and a later record for the same type replaces the earlier one.
	/// </summary>
	Dictionary<int, PetInfo> m_allpetinfo;		//所有拥有的宠物信息
	/// <summary>
	/// Holds only fragments whose table lookup gave a non-zero composepetid. OrderPetPosition
	/// rewrites its order in place.
	/// </summary>
	List<PetComposeStone> m_composestones;		//所有的合成宠物需要的碎片
	int m_currentchoosepetid = 0;				//当前已经选择的宠物ID，用于宠物对话框的显示
	GTWindow m_petdialog;							//当前宠物对话框窗口
	PBMessage.GM_NewPetInfoChange m_PetChangeInfo;	//宠物升级的弹出框信息
	Dictionary<int, string>   m_iconname;			//宠物属性软化对应属性值

    /// <summary>
    /// Private, so the only instance comes from GetInstance. Because the constructor runs a table
    /// query, the first GetInstance call reads the local database.
    /// </summary>
    private PetInfoManager()
	{
		m_allpetinfo = new Dictionary<int, PetInfo>();
		m_composestones = new List<PetComposeStone>();

		// Maps a property type to an icon name. Types 2 and 3 share one name, and so do 4 and 5.
		m_iconname = new Dictionary<int, string>();
		m_iconname.Add(0, "cw_5");
		m_iconname.Add(1, "cw_6");
		m_iconname.Add(2, "cw_7");
		m_iconname.Add(3, "cw_7");
		m_iconname.Add(4, "cw_4");
		m_iconname.Add(5, "cw_4");

		GetComposeStonesByTable();
	}

    /// <summary>
    /// get
    /// </summary>
    /// <returns></returns>
    public static PetInfoManager GetInstance()
    {
        if (m_istance == null)
        {
        	m_istance = new PetInfoManager();
        }
        return m_istance;
    }


	void testscripte()
	{
	}

	/// <summary>
	/// 每个属性id对应的属性名字
	/// </summary>
	/// <returns></returns>
	/// <param name="propertytype">Propertytype.</param>
	public string GetPetPropertyTypeIconName(int propertytype)
	{
		// The fallback name survives only when the map is null. On a missing key TryGetValue sets
		// the out value to null, so an unknown property type returns null.
		string tempstr = "cw_5";
		if (m_iconname != null) {
			m_iconname.TryGetValue (propertytype, out tempstr);
		}
		return tempstr;
	}


	//去的合成石头
	void GetComposeStonesByTable()
	{
		// Clearing first means a repeated call rebuilds the list instead of appending duplicate
		// stones.
		m_composestones.Clear();

		localItem _item = null;
		// Every type_object row with subkind 97 is a candidate fragment. Its id, name and icon are
		// read here, and GetPetComposeInfo fills in the compose fields.
		string strSql = "select * from type_object where subkind = 97 ;";
		bool ret = LocalConifg.getInstance().getLocalItem(strSql, out _item);
		// A failed query or an empty result leaves the list empty.
		while(ret && _item != null && _item.read())
		{
			PetComposeStone info = new PetComposeStone();
			info.typeid = _item.getByColumnName("id", 0);
			info.name      = _item.getByColumnName("name",string.Empty);
			info.iconpath = _item.getByColumnName("objecticon",string.Empty);
			info = GetPetComposeInfo(info);
			// A fragment with no matching type_pet_compound row keeps composepetid 0 and is
			// dropped, so every stone in the list points to a pet.
			if (info.composepetid != 0) {
				m_composestones.Add (info);
			}


		}
		if( _item != null )
			_item.close();
	}
	//读取合成石头，片段的信息
	public PetComposeStone  GetPetComposeInfo(PetComposeStone info)
	{
		// Fills in and returns the same object. On null input, a failed open of game.db or no
		// matching row, the compose fields stay as they were, which is 0 for a fresh stone.
		if (info == null) {
			return info;
		}

		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return info;
		}

		localItem _item;
		// Joins type_pet_compound with type_pet so the pet's petpropertytype comes back alongside
		// chipnum. Only the first returned row is read.
		string strSql = "select * from type_pet_compound,type_pet where type_pet_compound.petid = type_pet.id and type_pet_compound.chipid = "+ info.typeid.ToString()+" ;";
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			info.composepetid = _item.getByColumnName("petid",0);
			info.composenum   = _item.getByColumnName("chipnum",0);
			info.composepettype = _item.getByColumnName("petpropertytype",0);
			_item.close();
		}

		return info;
	}

	//战斗的宠物，在宠物窗口点击头像获得
	public List<int>  GetFightPet()
	{
		// Collects pet type ids, not gmids, whose isfight flag is non-zero, with each type added
		// once. The result is an empty list when no pet is fighting.
		List<int> fightpets = new List<int>();
		if (m_allpetinfo != null) {
			foreach(KeyValuePair<int ,PetInfo > kvp in m_allpetinfo )
			if (kvp.Value.isfight != 0
			    && !fightpets.Contains(kvp.Value.typeid)) {
				fightpets.Add(kvp.Value.typeid);
			}

		}
		return fightpets;
	}

	public int GetPetIDBystoneID(int stoneid)
	{
		int petid = 0;
		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return petid;
		}
		
		localItem _item;
		// Reads type_compound, not type_pet_compound. Returns 0 when game.db can't be opened or no
		// row matches.
		string strSql = "select * from type_compound where chipid = " + stoneid.ToString() ;
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			petid = _item.getByColumnName("petid",0);
			_item.close();
		}

		return petid;
	}

	/// <summary>
	/// 当前选择宠物id
	/// </summary>
	/// <value>The choosepetid.</value>
	public int ChoosePetid
	{ 
		get { return m_currentchoosepetid; }
		set { m_currentchoosepetid = value;}
	}

	/// <summary>
	/// 用于在宠物界面中宠物合成部分显示
	/// </summary>
	/// <returns>The all pet stone I.</returns>
	public List<PetComposeStone> GetAllPetStoneID()
	{
		// Reorders the shared list on every call and hands back that same list object, so a later
		// call reorders what earlier callers hold.
		OrderPetPosition();
		return m_composestones;
	}

	//要改变的宠物
	public PBMessage.GM_NewPetInfoChange PetChangeInfo
	{ 
		get { return m_PetChangeInfo; }
		set { m_PetChangeInfo = value; }

	}
	//宠物碎片，从宠物id得到道具id
	public int GetStoneIDByPetID(int petid)
	{
		// There is no break, so if several stones point to the same pet the last one in the
		// current order wins. 0 means no stone.
		int stoneid = 0;
		if (m_composestones != null) {
			foreach(PetComposeStone info in m_composestones)
			if( info.composepetid == petid)
			{
				stoneid = info.typeid;
			}
		}
		return stoneid;
	}

	//宠物碎片，从宠物id得到碎片信息
	public PetComposeStone GetPetStoneInfoByPetid(int petid)
	{
		// Returns the first stone for the pet in the current order, or null when there is none.
		if (m_composestones != null) {
			foreach(PetComposeStone info in m_composestones) {
				if( info.composepetid == petid) {
					return info;
				}
			}
		}

		return null;
	}

	//宠物碎片，从道具id得到碎片信息
	public PetComposeStone GetPetStoneInfoByStoneid(int stoneid)
	{
		if (m_composestones != null) {
			foreach(PetComposeStone info in m_composestones) {
				if( info.typeid == stoneid) {
					return info;
				}
			}
		}
		
		return null;
	}

	//update my pet info from server
	public void UpdateRecievePetInfo(List<PBMessage.GM_NewPetInfo>  pdata)
	{
		if (pdata == null) {
			return;
		}
		// This is a full replacement: pets missing from the server list drop out of the cache. A
		// null list leaves the cache untouched.
		m_allpetinfo.Clear();
		//add recieve pet info
		for (int i=0; i<pdata.Count  ; i++) {
			PBMessage.GM_NewPetInfo petinfo = pdata[i];
			AddNewPet(petinfo);
		}
	}

	//add a new pet  增加、/订制 新宠物
	public void AddNewPet(PBMessage.GM_NewPetInfo _info)
	{
		if (_info == null) {
			return ;
		}
		// Fields are copied from the server message into a new object, and the cache key is
		// _info.petid.
		PetInfo newpet = new PetInfo();
		newpet.gmid   = _info.gmid;
		newpet.level  = _info.level;
		newpet.name   = _info.name;
		newpet.isfight = _info.isfight;
		newpet.curexp   = _info.curexp;
		newpet.advance   = _info.advance;
		newpet.typeid = _info.petid;
		//add or rewrite
		if (!m_allpetinfo.ContainsKey(newpet.typeid) ) {
			m_allpetinfo.Add(newpet.typeid, newpet);
		}
		//remove and add new
		else if (m_allpetinfo.Remove(newpet.typeid)) {
			m_allpetinfo.Add(newpet.typeid, newpet);
		}
	}

	//对拥有的宠物和普通的宠物位置进行排序
	private void OrderPetPosition()
	{
		// Owned-pet stones keep their relative order and go first. Stones for pets not yet owned
		// are ordered below.
		if( m_composestones == null)
			return;
		List<PetComposeStone> havepet = new List<PetComposeStone>();
		List<PetComposeStone> nothavepet = new List<PetComposeStone>();
		foreach( PetComposeStone stone in m_composestones)
			if( HaveThePet(stone.composepetid))
			{
				havepet.Add( stone );
			}
			else
			{
				nothavepet.Add( stone );
			}
		
		// For each stone that can't compose yet, the first later stone that can is swapped into
		// its place. The last index has nothing after it, which is why the loop stops one short.
		// Example: A(no) B(no) C(yes) D(yes) becomes C B A D at i=0, then C D A B at i=1, and i=2
		// finds no later ready stone.
		for( int i = 0, max = nothavepet.Count ; i < max - 1; i++)
		{
			PetComposeStone stone = nothavepet[i];
			bool ret = CouldComposeOrAdvancePet(stone);
			if( ret )
				continue;
			for( int j=i+1;j<max;j++)
			{
				PetComposeStone temp = nothavepet[j];
				bool ret2 = CouldComposeOrAdvancePet(temp);
				if(ret2)
				{
					//交换位置
					PetComposeStone tempm = nothavepet[j];
					nothavepet[j] = nothavepet[i];
					nothavepet[i] = tempm;
					break;
				}
			}
		}
		
		// Rebuilds the shared list as owned stones, then not-owned stones with the composable ones
		// leading.
		m_composestones.Clear();
		foreach( var stone in havepet)
			m_composestones.Add( stone );
		
		foreach( var stone in nothavepet )
			m_composestones.Add( stone );
	}

	/// <summary>
	/// 提示主界面的按钮是否需要红色提示
	/// </summary>
	public void NotityMainPointState()
	{
		// Writes 1 when any stone is ready and 0 otherwise, so calling this also clears a marker
		// set earlier.
		if(IsExistCouldComposePet())
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_PET, 1);
		}else
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_PET, 0);
		}
	}

	/// <summary>
	/// 已经有宠物可以进阶合成
	/// </summary>
	public bool IsExistCouldComposePet()
	{
		// Stops at the first stone that passes. Returns false on a null or empty list.
		bool ret = false;
		if(m_composestones != null)
			foreach( PetComposeStone stone in m_composestones)
			{
				if(CouldComposeOrAdvancePet(stone))
				{
					ret = true;
					break;
				}
			}
		return ret;
	}
	

	/// <summary>
	/// 此石头已经合成出该宠物
	/// </summary>
	/// <param name="stoneid">Stoneid.</param>
	public bool HaveThisPet(int stoneid)
	{
		// True only when the stone is in the list and the pet it composes is in the owned cache.
		PetComposeStone stonedata = GetPetStoneInfoByStoneid(stoneid);
		if( stonedata == null )
			return false;
		PetInfo petinfo = GetPetInfoBypetID( stonedata.composepetid );
		if( petinfo == null )
			return false;
		return true;
	}

	/// <summary>
	/// 石头是否可以进阶宠物
	/// </summary>
	/// <returns><c>true</c>, if compose or advance pet was couldd, <c>false</c> otherwise.</returns>
	/// <param name="stoneid">Stoneid.</param>
	public bool CouldComposeOrAdvancePet(int stoneid)
	{
		// An unknown stone id returns false without touching the bag.
		PetComposeStone stone = GetPetStoneInfoByStoneid(stoneid);
		if( stone == null )
			return false;
		return CouldComposeOrAdvancePet(stone);
	}

	/// <summary>
	/// 石头是否可以进阶宠物
	/// </summary>
	/// <returns><c>true</c>, if compose or advance pet was couldd, <c>false</c> otherwise.</returns>
	/// <param name="stone">Petid.</param>
	public bool CouldComposeOrAdvancePet(PetComposeStone stone)
	{
		bool retflag = false;
		int level = 0;
		// stone is dereferenced here before any check, so it must not be null. The int overload
		// filters out unknown ids first.
		uint havestone = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)stone.typeid, BagType.enPackageChip);
		uint needstone = 0;
		if (m_allpetinfo != null) {
			// For an owned pet the requirement is the chipnum for rise level advance + 1. For a
			// pet not yet owned it is the chipnum for rise level 0, which means composing.
			// Example: owned at advance 1, 30 chips in the bag, and the level 2 row needs 20, so
			// the result is true.
			PetInfo petinfo = GetPetInfoBypetID(stone.composepetid);
			if (petinfo != null) {
				level = petinfo.advance;
				needstone = (uint)ReadPetComposeStoneNum (petinfo.typeid, level + 1);
			} else {
				level = 0;
				needstone = (uint)ReadPetComposeStoneNum (stone.composepetid, level);
			}
			//碎片数量足够进阶
			if (needstone != 0 && havestone >= needstone && level < 3) {
				retflag = true;  
			}
		}
		return retflag;	
	}

	//读取升阶需要的碎屑数量
	public int ReadPetComposeStoneNum(int petid, int riselevel)
	{
		// Stays 0 when game.db can't be opened or no row matches.
		int psychicNum = 0;
		
		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return psychicNum;
		}
		
		localItem _item;
		string strSql = "select * from type_pet_compound where petid = " + petid.ToString() + " and riselevel =" + riselevel.ToString()+ " ;";
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			psychicNum = _item.getByColumnName("chipnum",0);
		}
		if (_item != null)
			_item.close();
		return psychicNum;
	}
	
	//读取宠物的提升的比例
	public float ReadPetModelScale(int petid)
	{
		// Stays 1 when the pet isn't owned, game.db can't be opened or no row matches. The rise
		// level comes from the cached pet's advance.
		float modelscale = 1f;
		PetInfo petinfo = GetPetInfoBypetID (petid);
		if (petinfo == null) {
			return modelscale;
		}
		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return modelscale;
		}
		
		localItem _item;
		string strSql = "select * from type_pet_compound where petid = " + petid.ToString() + " and riselevel =" + petinfo.advance.ToString()+ " ;";
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			modelscale = _item.getByColumnName("scale",1f);
			_item.close();
		}
		return modelscale;
	}

	/// <summary>
	/// 读取宠物的提升的比例
	/// </summary>
	/// <returns>The pet model scale.</returns>
	/// <param name="petid">Petid.</param>
	/// <param name="riselevel">Riselevel.</param>
	public float ReadPetModelScale(int petid, int riselevel)
	{
		// Same lookup as the one-argument overload, but the caller supplies the rise level, so it
		// also works for pets not in the cache.
		float modelscale = 1f;
		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return modelscale;
		}
		
		localItem _item;
		string strSql = "select * from type_pet_compound where petid = " + petid.ToString() + " and riselevel =" + riselevel.ToString()+ " ;";
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			modelscale = _item.getByColumnName("scale",1f);
			_item.close();
		}
		return modelscale;
	}

	//读取宠物技能的描述
	public PetSkillInfo ReadPetSkill(int skillid){
		
		// Always returns an object with skillid set. The name and description stay unset when the
		// database or the row is missing.
		PetSkillInfo skillinfo = new PetSkillInfo();
		skillinfo.skillid = skillid;

		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return skillinfo;
		}
		localItem _item;
		string strSql = "select * from type_skill where id = {0} ;";
		strSql = string.Format(strSql, skillid);
		localConfig.getLocalItem( strSql, out _item);
		if (_item != null)
		{
			if(_item.read())
			{
				skillinfo.describe = _item.getByColumnName("description",string.Empty);
				skillinfo.skillname = _item.getByColumnName("skillname",string.Empty);
			}
			_item.close();
		}

		return skillinfo;
	}

	
	/// <summary>
	/// 根据petid判断是否有这个宠物
	/// </summary>
	/// <param name="petid">Petid.</param>
	public bool HaveThePet(int petid)
	{
		if (m_allpetinfo == null) {
			return false;
		}
		return m_allpetinfo.ContainsKey (petid);
	}

	/// <summary>
	/// 根据宠物id取宠物Attribute
	/// </summary>
	/// <returns>The pet info bypet I.</returns>
	/// <param name="petid">Petid.</param>
	public PetInfo GetPetInfoBypetID(int petid)
	{
		PetInfo petinfo = null;
		if (m_allpetinfo != null) {
			m_allpetinfo.TryGetValue(petid, out petinfo);
		}
		return petinfo;
	}

	//加载宠物属性
	public PetAttributeInfo GetPetAttribute(int level, int petid, int riselevel)
	{
		// Clamps level to at least 1 and riselevel to at least 0 before any query.
		if (level < 1) {
			level = 1;
		}
		if (riselevel < 0) {
			riselevel = 0;
		}
		PetAttributeInfo info = new PetAttributeInfo();

		LocalConifg localConfig = LocalConifg.getInstance();
		if(localConfig.open("game.db") == false)
		{
			Helper.LogError("open local game.db failed");
			return info;
		}
		
		localItem _item = null;
		//宠物等级的基础属性
		string strSql = "select * from type_pet_property,type_pet where type_pet.id =" + petid.ToString() + " and type_pet_property.petpropertytype=type_pet.petpropertytype and type_pet_property.level=" + level.ToString() + " ;";
		if (localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			info.HP      = _item.getByColumnName("hp",0);
			info.Defense = _item.getByColumnName("phydefense",0);
			info.Attack  = _item.getByColumnName("phyattack",0);
			_item.close();
		}
		//读取宠物等级提升的属性
		if (riselevel > 0) {
			// The third argument selects propetytype: 1 is added to HP, 10 to defense and 7 to
			// attack. A missing row returns 0 and adds nothing.
			info.HP += ReadPetPropetyValue(petid, riselevel, 1);
			info.Defense += ReadPetPropetyValue(petid, riselevel, 10);
			info.Attack += ReadPetPropetyValue(petid, riselevel, 7);
		}
		return info;
	}


	/// <summary>
	/// 宠物升级的时候提升的属性
	/// </summary>
	/// <returns>The pet propety value.</returns>
	/// <param name="petid">Petid.</param>
	/// <param name="riselevel">Riselevel.</param>
	/// <param name="type">Type.</param>
	public int ReadPetPropetyValue(int petid, int riselevel, int type)
	{
		// Holds the integer propetyvalue. It stays 0 on any failure.
		int modelscale = 0;
		
		LocalConifg localConfig = LocalConifg.getInstance();
		if (localConfig.open ("game.db") == false) {
			Helper.LogError ("open local game.db failed");
			return modelscale;
		}
		
		localItem _item;
		string strSql = "select * from type_pet_riseproperty,type_pet where type_pet.id =" + petid.ToString()
			+ " and type_pet_riseproperty.petpropertytype=type_pet.petpropertytype" 
				+ " and type_pet_riseproperty.riselevel = " + riselevel.ToString()
				+" and type_pet_riseproperty.propetytype = " + type.ToString()+ " ;";
		if( localConfig.getLocalItem(strSql,out _item) && _item.read() )
		{
			modelscale = _item.getByColumnName("propetyvalue",0);
			_item.close();
		}
		return modelscale;
	}


	/// <summary>
	/// 更新宠物的出战状态
	/// </summary>
	/// <returns>The pet fight state.</returns>
	/// <param name="gmid">Gmid.</param>
	public bool UpdatePetFightState(long gmid)
	{
		bool ret = false;
		return ret;
	}

	/// <summary>
	/// 获取所有宠物的信息
	/// </summary>
	/// <returns>The get all pet info.</returns>
	public Dictionary<int, PetInfo> GetAllPetInfo()
	{
		// Returns the live dictionary, so changes made by a caller change the cache.
		return m_allpetinfo;
	}

	//清空所有宠物的信息
	public void ClearAllPetInfo()
	{
		if (m_allpetinfo != null) {
			m_allpetinfo.Clear ();
		}
	}
	


	//open attribute up window
	public void OpenPetAttributeChangeWindow()
	{
		// Closes any earlier dialog first so m_petdialog refers to one window at most. The new
		// reference arrives later through OpenPetCallbcak.
		ClosePetdialog ();
		GTScene player = FallenTitan.FTCharacterManager.GetManager().GetScene();
		
		ZalveFen.GTWindowManager.OpenWindow(player
		                           , "ui/scene_pet/petdialog", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowPetAttributeUp),OpenPetCallbcak);
	}

	//关闭宠物界面
	public void ClosePetdialog()
	{
		if(m_petdialog != null)
			ZalveFen.GTWindowManager.CloseWindow(ref m_petdialog);
	}

	/// <summary>
	/// Keeps the opened window so ClosePetdialog can pass it by ref to CloseWindow.
	/// </summary>
	void OpenPetCallbcak(GTWindow ui)
	{
		m_petdialog = ui;
	}

}
