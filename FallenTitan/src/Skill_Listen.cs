/*
 * Drives the battle HUD's skill buttons. Start tags the attack, roll and run buttons with hot-key
 * data and collects four skill slots. In a local battle it then fills those slots from the
 * type_skill table. Otherwise it registers for level-up and cooldown events and asks the New_skill
 * model to send its hot-key list, after registering this object under the name ReceiveHotKeyList.
 * ReceiveHotKeyList fills each slot's SkillInfor and CoolingSkill, and RoleBaseInfoChange greys
 * out slots the current MP cannot pay for. Both end with onNewPlayLimitSkill, which disables the
 * commands named in a comma-separated limit string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
/* 战斗中技能操控*/ 
public class Skill_Listen :MonoBehaviour {
	private const int skill_count = 8;
	/// <summary>
	/// Slot roots in LoadingSkill order (group_2/skill_1, group_3/skill_2, group_2/skill_3,
	/// group_3/skill_4); every loop over it expects texture_btn and icon children.
	/// </summary>
	public List<GameObject> skill_list ;
	/// <summary>
	/// Holds the attack root, the roll group and the run group in that order; setSkillEnabel reads
	/// index 0 as attack and starts at 1 for roll and run.
	/// </summary>
	public List<GameObject> ordinary_list;
	private BaseModel skill_model;
	public UIAtlas atlas;
	private GameObject skill_atls;
	private List<Texture2D> textrue_list;
	private List<string> textrue_name;
	private Texture2D texture;//最后合并的大纹理
	private Material material;
	private bool is_packing = false;
	/// <summary>
	/// Starts at -1 so the first RoleBaseInfoChange call is not skipped, unless the reported MP is
	/// itself -1.
	/// </summary>
	private int now_mp = -1;
	void Start () 
	{
		// These lists are created here, so every other method that uses them depends on Start
		// having run first.
		textrue_name = new List<string>();
		textrue_list = new List<Texture2D>();
		
		skill_list = new List<GameObject>();
		ordinary_list = new List<GameObject>();
		
		GameObject attack = transform.Find("offset/attack").gameObject;
		
		Transform attackAction = attack.transform.Find("action");
		FTImageButton attackBtn = attackAction.GetComponent<FTImageButton>();
		string attbg = getAttackImage(FTPlayerLocal.Instance().profession);
		if(attackBtn !=null)
		{
			attackBtn.normalSprite= attbg;
			attackBtn.pressedSprite= attbg;
			attackBtn.disabledSprite= attbg;
		}
		if(attackAction!= null)
		{
			
			Transform transBg = attackAction.Find("Background");
			if(transBg !=null)
			{
				UISprite bg = transBg.GetComponent<UISprite>();
				if( bg != null)
				{
					bg.spriteName = getAttackImage(FTPlayerLocal.Instance().profession);
				}
			}
		}
		GameObject group_3 = transform.Find("offset/group_1/roll").gameObject;
		GameObject group_4 = transform.Find("offset/group_1/run").gameObject;		

		
		// The attack button's hot key carries only CC_Attack and no skill id; SkillAddCd skips
		// entries with that motion, so attack never gets a cooldown restart.
		SkillInfor attackinfor = attackBtn.gameObject.AddComponent<SkillInfor>();
		attackinfor.skillInfo = new CSkillHotKey();
		attackinfor.skillInfo.motion = CharacterCommand.CC_Attack;
		
		
		FTImageButton roll = group_3.transform.Find("texture_btn").GetComponent<FTImageButton>();
		SkillInfor rollSkil = roll.gameObject.AddComponent<SkillInfor>();
		rollSkil.skillInfo = new CSkillHotKey();
		// Position -2 is the roll action; FindIDByPosion yields -1 when the table has no row for
		// it.
		rollSkil.skillInfo.skillid = FindIDByPosion(-2);
		rollSkil.skillInfo.motion = CharacterCommand.CC_Skill_1;
		CoolingSkill cd_1 = group_3.GetComponent<CoolingSkill>();
		// Linking the group's CoolingSkill to the button's SkillInfor is how SkillAddCd later
		// finds the skill id from the group root.
		cd_1.skill_info = rollSkil;
			
		
		FTImageButton run = group_4.transform.Find("texture_btn").GetComponent<FTImageButton>();
		SkillInfor runSkil= run.gameObject.AddComponent<SkillInfor>();
		runSkil.skillInfo = new CSkillHotKey();
		runSkil.skillInfo.skillid = FindIDByPosion(-1);
		runSkil.skillInfo.motion = CharacterCommand.CC_Skill_2;
		CoolingSkill cd_2 = group_4.GetComponent<CoolingSkill>();
		cd_2.skill_info = runSkil;
	
		// The order of these three adds is what setSkillEnabel's index logic depends on.
		ordinary_list.Add(attack);
		ordinary_list.Add(group_3);
		ordinary_list.Add(group_4);
		
		// The slots must be collected before LoadingNewBattle or ReceiveHotKeyList, because both
		// iterate skill_list.
		LoadingSkill();
		// A local battle takes its hot keys from the local table and registers no events;
		// OnDestroy still unregisters both.
		if(BattleBase.localBattle()){
			LoadingNewBattle();
			return;
		}
		
		ClientEvent.singleton().registerEvent (EventId.LocalPlayerLvUp, RoleUpLevel);
		ClientEvent.singleton().registerEvent (EventId.SkillAddCd, SkillAddCd);
		
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
		// Without the model, the slots keep whatever state the prefab gave them.
		if(model == null)
			return; 
		model.RegisterViewObject("ReceiveHotKeyList", gameObject );
		model.notifyfunction("SendSkillHotKey" , null);
		
		
	}
	/// <summary>
	/// Maps the profession to an attack sprite name, and any other profession falls back to the
	/// warrior sprite; for example, P_SAINTS gives "AttPastor".
	/// </summary>
	string getAttackImage(Profession pro)
	{
		switch(pro)
		{
			case Profession.P_WARRIOR:
				return "AttWarrior";
			case Profession.P_MAGE:
				return "AttMage";
			case Profession.P_ARCHER:
				return "AttArcher";
			case Profession.P_SAINTS:
				return "AttPastor";
			default:
				return "AttWarrior";
		}
	}
	
	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent (EventId.LocalPlayerLvUp, RoleUpLevel);
		ClientEvent.singleton().unregisterEvent (EventId.SkillAddCd, SkillAddCd);
	}
	/// <summary>
	/// Refreshes every slot's costmp from getSkillMpCost, so RoleBaseInfoChange compares MP against
	/// the values returned after the level-up.
	/// </summary>
	void RoleUpLevel(EventId eve , EventBase eveData)
	{
		
		for (int i = 0; i < skill_list.Count; i++) {
			
			GameObject obj = skill_list [i];
			if(obj == null)
				continue;
			
			GameObject texture_btn  = obj.transform.Find("texture_btn").gameObject;
			
			if(texture_btn == null)
				continue;
			
			SkillInfor info = texture_btn.GetComponent<SkillInfor>();
			
			if(info == null) continue;
			
			info.skillInfo.costmp = FTPlayerLocal.Instance().getSkillMpCost(info.skillInfo.skillid);
		}
	}
	
	/// <summary>
	/// Restarts cooldowns on all slots and on roll and run, passing the resetSkillCd value as both
	/// CoolingStar arguments; each null link in the chain skips that entry.
	/// </summary>
	void SkillAddCd(EventId eve , EventBase eveData)
	{
		
		for(int m = 0; m <skill_list.Count; m++)
		{
			GameObject skill = skill_list[m];
			if(skill == null ) continue;
			CoolingSkill cool = skill.GetComponent<CoolingSkill>();
			if(cool == null ) continue;
			if(cool.skill_info == null) continue;
			if(cool.skill_info.skillInfo == null) continue;
			//计算技能CD时间
			float cdTime = FTPlayerLocal.Instance().resetSkillCd(cool.skill_info.skillInfo.skillid);
			
			cool.CoolingStar(cdTime, cdTime);
		}
		//普通技能：
		for (int i = 0; i < ordinary_list.Count; i++) {
			
			GameObject skill = ordinary_list [i];
			if(skill == null)
				continue;
			
			CoolingSkill skill_cool = skill.GetComponent<CoolingSkill>();
			
			if(skill_cool == null)
				continue;
			if(skill_cool.skill_info == null) continue;
			
			if(skill_cool.skill_info.skillInfo == null) continue;
			// Only the attack entry is excluded here, so roll and run are restarted along with the
			// slots.
			if(skill_cool.skill_info.skillInfo.motion!= CharacterCommand.CC_Attack)
			{
				//物理技能：
				float cd = FTPlayerLocal.Instance().resetSkillCd(skill_cool.skill_info.skillInfo.skillid);
				skill_cool.CoolingStar(cd, cd);
			}
			
		}
	}
	/// <summary>
	/// 胎心技能限制
	/// </summary>
	private void onNewPlayLimitSkill()
	{
		// The limit string lists CharacterCommand member names separated by commas; an empty
		// string means nothing is limited.
		string limitSkill = NewPlayManger.GetInstance().m_limitSkill;
		if(limitSkill == string.Empty)
			return;	
		string[] skillStrs = limitSkill.Split(',');
		for(int i = 0 ; i != skillStrs.Length; ++i)
		{
			// A name that is not a CharacterCommand member makes Enum.Parse throw, and the
			// remaining names are not processed.
			CharacterCommand cc = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), skillStrs[i]);
			setSkillEnabel(cc);
		}
	}
	/// <summary>
	/// Disables rather than enables: it clears is_click and greys the icon. CC_Attack targets the
	/// attack button, CC_Skill_1 and CC_Skill_2 target roll or run by matching motion, and any
	/// other command targets the slots whose motion matches.
	/// </summary>
	void setSkillEnabel(CharacterCommand cc)
	{
		if(cc == CharacterCommand.CC_Attack)
		{
			GameObject obj = ordinary_list[0];
			if(obj != null)
			{
				GameObject attackbtn = obj.transform.Find("action").gameObject;
				if(attackbtn !=null)
				{
					SkillInfor info = attackbtn.GetComponent<SkillInfor>();
					if(info != null)
					{
						info.is_click = false;
						Transform attackSprite = attackbtn.transform.Find("Background");
						FTFunctionClass.ChangeSpriteColor(attackSprite, true);
					}
				}
			}
			
		}else if(cc == CharacterCommand.CC_Skill_1 || cc == CharacterCommand.CC_Skill_2)
		{
			// Starting at 1 skips the attack entry, which has no texture_btn child.
			for (int i = 1; i < ordinary_list.Count; i++) 
			{	
				GameObject obj = ordinary_list[i];
				if(obj == null)
					continue;
				GameObject texture_btn  = obj.transform.Find("texture_btn").gameObject;
				if(texture_btn == null)
					continue;
				SkillInfor info = texture_btn.GetComponent<SkillInfor>();
				if(info == null) continue;
				if(info.skillInfo.motion != cc)
				{
					continue;
				}
				info.is_click = false;
				UISprite icon = obj.transform.Find("icon").GetComponent<UISprite>();
				FTFunctionClass.ChangeSpriteColor(icon.transform, true);
			}
		}else
		{
		
			for(int i = 0; i != skill_list.Count; ++i)
			{
				GameObject obj = skill_list[i];
				if(obj == null)
				continue;
				GameObject texture_btn = obj.transform.Find("texture_btn").gameObject;
				if(texture_btn == null)
				continue;
			
				SkillInfor info = texture_btn.GetComponent<SkillInfor>();
			
				if(info == null) continue;
			
				if(info.skillInfo.motion!= cc)
				continue;
			
				info.is_click = false;
			
				UITexture icon = obj.transform.Find("icon").GetComponent<UITexture>();
				// This is the same grey shader that RoleBaseInfoChange uses for skills the player
				// cannot afford, and setTexture preserves it.
				string str = "ZalveFen/__GTIcon_Gray";
				icon.shader = Shader.Find(str);
			}
		}
		
	}
	
	//角色属性
	public void  RoleBaseInfoChange(Role_BaseInfo roleInfo)
	{
		// Skips the work when MP has not changed since the last call.
		if(now_mp == roleInfo.m_mpnow)
			return	 ;
		
		now_mp = roleInfo.m_mpnow;
		
		for (int i = 0; i < skill_list.Count; i++) {
			
			GameObject obj = skill_list [i];
			if(obj == null)
				continue;
			
			GameObject texture_btn  = obj.transform.Find("texture_btn").gameObject;
			
			if(texture_btn == null)
				continue;
			
			SkillInfor info = texture_btn.GetComponent<SkillInfor>();
			
			if(info == null) continue;
			
			// The comparison reads FTPlayerLocal.roleInfo rather than the argument. For example, a
			// cost of 30 against 25 MP leaves the skill unclickable and its icon grey.
			int mp = FTPlayerLocal.roleInfo.m_mpnow;
			bool is_click = info.skillInfo.costmp<=mp?true:false;
			
			info.is_click = is_click;
			
			
			UITexture icon = obj.transform.Find("icon").GetComponent<UITexture>();
			string str = is_click? "Unlit/Transparent Colored": "ZalveFen/__GTIcon_Gray";
			icon.shader = Shader.Find(str);
			
		}
		// Running this last lets the limits override the MP-based enabling done just above.
		onNewPlayLimitSkill();
	}
	void LoadingNewBattle()
	{
		// Builds hot keys from every type_skill row for the profession. It keeps only rows whose
		// skillaction parses to a command from CC_Skill_1 to CC_Big_Skill and whose id is
		// non-zero.
		int professionId = (int)(FTPlayerLocal.Instance().getProfessionId());
		localItem item = null;
		string sql = "select * from type_skill where profession="+professionId;
		LocalConifg.getInstance().getLocalItem(sql, out item);
		if(item == null)
		   return;
		List<CSkillHotKey> list = new List<CSkillHotKey>();
		while(item.read())
		{
			string action = item.getByColumnName( "skillaction" , string.Empty);
			if(String.IsNullOrEmpty(action))
			   continue;
			CharacterCommand cc = (CharacterCommand)Enum.Parse(typeof(CharacterCommand) , action);
			// This range check compares the enums' underlying values, so it depends on the
			// declaration order of CharacterCommand.
			if(cc <CharacterCommand.CC_Skill_1 || cc>CharacterCommand.CC_Big_Skill)
			   continue;
			int skillId = item.getByColumnName( "id" , 0);
			
			if(skillId == 0)
			   continue;
			
			int pos = item.getByColumnName( "skillpos",0);
			CSkillHotKey skillHotKey = new CSkillHotKey();
			
			skillHotKey.postion = pos;
			skillHotKey.skillid = skillId;
			skillHotKey.motion = cc;
			list.Add(skillHotKey);
		}
		// When no row qualifies, the slots are left as they are and no limits are applied.
		if(list.Count != 0)
			ReceiveHotKeyList(list );
		
	}
	/// <summary>
	/// Returns the skill id for this profession and slot position, or -1 when readLocalTableToInt
	/// leaves item null.
	/// </summary>
	public int FindIDByPosion(int postion)//  pos == -2,动作 1    pos == -1 动作2
	{
		// This reads roleInfo.m_profession, while LoadingNewBattle uses getProfessionId.
		int profession = FTPlayerLocal.roleInfo.m_profession;
		localItem item = null;
		string sql = "select id from type_skill where skillpos =" + postion + " and profession = "+profession+";";
		int id = Helper.readLocalTableToInt(sql , ref  item , "id");
		if(item !=null)
			return id ;
		else
			return  -1;
	}
	void Update () {
		
	}
	
	

	


	void LoadingSkill()
	{
		GameObject skill_3 = transform.Find("offset/group_2/skill_1").gameObject;
		skill_list.Add(skill_3);
		
		GameObject skill_0 = transform.Find("offset/group_3/skill_2").gameObject;
		skill_list.Add(skill_0);
		
		GameObject skill_1 = transform.Find("offset/group_2/skill_3").gameObject;
		skill_list.Add(skill_1);
		
		GameObject skill_2 = transform.Find("offset/group_3/skill_4").gameObject;
		skill_list.Add(skill_2);
		
	}
	
	/// <summary>
	/// Receieves the hot key list.
	/// </summary>
	/// <param name='list'>
	/// 技能列表
	/// </param>
	public void ReceiveHotKeyList(List<CSkillHotKey> list )
	{
		// A null list fills nothing, but the limits are still applied at the end.
		if(list != null)
		{
			//剔除相同技能id
			for(int i =0 ;i<list.Count-1 ;i++)
			{
				for(int j=list.Count-1 ;j>i ;j--)
				{
					if(list[j].skillid == list[i].skillid )
					{
						list.RemoveRange(j,1);
					}
				}
			}
			
			for(int m = 0; m<list.Count; m++)
			{
				CSkillHotKey skill_hot_key = list[m];
				
				//查询是否为连击技能
				string sql = "select * from type_skill_cohesion where skill_id="+skill_hot_key.skillid;
				localItem item = null;
				LocalConifg.getInstance().getLocalItem(sql,out item);
				
				if(item.read())
				{
					int skill_need = item.getByColumnName("skill_need",0);
					//是连击技能 查询并赋值
					if(skill_need!= 0 && FTPlayerLocal.Instance().hasSkill(skill_need))
					{
						skill_hot_key.tmpSkillId = item.getByColumnName("combo_skill",0);
						// A missing combo_motion defaults to "CC_None" before parsing.
						skill_hot_key.tmpMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand) ,item.getByColumnName("combo_motion","CC_None"));
						skill_hot_key.tmpTime = item.getByColumnName("keep_time",0);
						skill_hot_key.clickCount = item.getByColumnName("click_count",1);
					}
				}
				
				
				//数据
				for(int i =0 ; i<skill_list.Count ; i++)
				{
					GameObject obj = skill_list[i];
					if(BattleBase.localBattle() && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
					{
						obj.SetActive(false);
					}
					else
					{
						obj.SetActive(true);
					}
					CoolingSkill cool = obj.GetComponent<CoolingSkill>();
					if(cool == null)
						continue;
					GameObject suo = obj.transform.Find("suo").gameObject;
					// A slot is filled only when its position matches and the skill id is
					// non-zero; it is locked only when no hot key in the list fills it.
					if(cool.postion == skill_hot_key.postion && skill_hot_key.skillid !=0) //服务器端状态无关位置
					{
						cool.is_show = true;
						suo.SetActive(false);
						UITexture icon  = obj.transform.Find("icon").GetComponent<UITexture>();
						
						GameObject texture_btn = obj.transform.Find("texture_btn").gameObject;
						
						SkillInfor info = texture_btn.GetComponent<SkillInfor>();
						if(info !=null)
						{
							UnityEngine.Object.Destroy(info);
						}
						
						info = texture_btn.AddComponent<SkillInfor>() ;
						info.skillInfo = new CSkillHotKey(skill_hot_key);
							
						//添加技能cost值
						info.skillInfo.costmp = FTPlayerLocal.Instance().getSkillMpCost(skill_hot_key.skillid);
						
						cool.skill_info = info ;
						// The icon path is built from the skill id; for example, id 1203 gives
						// "icon/1203.png".
						string name = "icon/"+skill_hot_key.skillid+".png";
						
						StartCoroutine(setTexture(name , icon ));
						
					}
					else if(!list.Exists(k => k.postion == cool.postion && k.skillid != 0)) //服务器端无数据
					{
						suo.SetActive(true);
					}
				}
			}
		}
		onNewPlayLimitSkill();
	}
	
	/// <summary>
	/// Packs the textures queued by AddTexture into one texture of at most 256 pixels with no
	/// padding, and wraps it in a new UIAtlas created beside this object. Each packed rect becomes
	/// a pixel-coordinate sprite named by its queued id. Each active slot, and its "F" counterpart
	/// under skills/, is then pointed at that atlas.
	/// </summary>
	public IEnumerator PakTextrue()
	{
		if(is_packing) yield break;
		
		material = new Material(Shader.Find("Unlit/Transparent Colored"));
		
		skill_atls = new GameObject();
		skill_atls.name = "skill_atls";
		skill_atls.transform.parent = this.transform.parent;
		atlas = skill_atls.AddComponent<UIAtlas>();
		atlas.coordinates = UIAtlas.Coordinates.Pixels;
		atlas.spriteMaterial = material;
	
		texture = new Texture2D(2,2,TextureFormat.ARGB32,false);
		
		int quantity = textrue_list.Count;
		
		// PackTextures returns rects normalized to 0..1 with a bottom-left origin, in the same
		// order as the input array.
		Rect[] tile_rect = texture.PackTextures(textrue_list.ToArray() , 0 , 256);
		
		if(tile_rect == null) yield break;
		
		material.mainTexture = texture;
		int Max_width = texture.width;
		int Max_hight = texture.height;
		for(int i = 0 ; i<quantity ; i ++)
		{
			UIAtlas.Sprite sprite = new UIAtlas.Sprite();
			
			// Flips y to a top-left origin. For example, with a height of 256, a rect with y 0.5
			// and height 0.25 gives star_point 192 and _y 64, which equals 256 - (0.5+0.25)*256.
			int star_point = Max_hight- Mathf.RoundToInt(tile_rect[i].height * Max_hight);
			int _x = Mathf.RoundToInt(tile_rect[i].x * Max_width);
			int _y =star_point - Mathf.RoundToInt(tile_rect[i].y * Max_hight);
			int w = Mathf.RoundToInt(tile_rect[i].width * Max_width);
			int h = Mathf.RoundToInt(tile_rect[i].height * Max_hight);
			
			sprite.inner = new Rect(_x,_y,w,h);
			
			sprite.outer = new Rect(_x,_y,w,h);
			
			sprite.rotated = false;
			
			// textrue_name and textrue_list share indices, so names line up with the packed rects.
			sprite.name = textrue_name[i];
			
			atlas.spriteList.Add(sprite);
		}
		
		// Clearing both queues lets the next pack start from an empty set.
		textrue_list.Clear();
		textrue_name.Clear();
		
		
		for(int i =0 ;i <skill_list.Count ; i++)
		{
			GameObject obj = skill_list[i];
			if(obj.activeSelf == false){
				
				continue ;
			}
			GameObject texture_btn_0 = obj.transform.Find("texture_btn").gameObject;
			SkillInfor info = texture_btn_0.GetComponent<SkillInfor>();
			UISprite icon_sprite = obj.transform.Find("icon").GetComponent<UISprite>();
			icon_sprite.atlas = atlas;
			// The sprite name is the skill id as text, which matches the typeId given to
			// AddTexture when that was the skill id.
			icon_sprite.spriteName = info.skillInfo.skillid.ToString();	
			
			// Each slot's counterpart is found by appending "F" to the slot name under skills/.
			GameObject obj_f = transform.Find("skills/"+obj.name+"F").gameObject;
			if(obj_f.activeSelf == false){
				continue ;
			}
			GameObject texture_btn_1 = obj_f.transform.Find("texture_btn").gameObject;
			SkillInfor info_ = texture_btn_1.GetComponent<SkillInfor>();
			UISprite icon_sprite_ = obj_f.transform.Find("icon").GetComponent<UISprite>();
			icon_sprite_.atlas = atlas;
			icon_sprite_.spriteName = info_.skillInfo.skillid.ToString();
			
		}
		
	
		
		yield return 0;
	}
	/// <summary>
	/// Queues a pak icon and its id at matching indices in the two lists for PakTextrue.
	/// </summary>
	public void AddTexture(string typeId)
	{
		PakFileManager pManager = PakFileManager.getInstance();
		if(pManager == null)
			return ;
		
		string name = "icon/" + typeId + ".png";
		
		TextureHolder holder = new TextureHolder();
		// getTextureFromPak fills the holder before its first yield, so the texture is there to add.
		StartCoroutine(pManager.getTextureFromPak(name, holder));
		
		textrue_list.Add(holder.m_Texture);
		textrue_name.Add(typeId);
	}
	
	/// <summary>
	/// Runs the pak load on FTSceneManager's coroutine host and waits for it, so it can be started
	/// from a static context. An icon that is already grey keeps its shader; any other icon gets
	/// the normal shader, and then the texture is assigned.
	/// </summary>
	static public IEnumerator setTexture(string texturename ,UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null) yield break;
		
		TextureHolder holder = new TextureHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(pFileManger.getTextureFromPak(texturename ,holder));
		if(texture.shader.name == "ZalveFen/__GTIcon_Gray")
		{
			
		}else
		{
			texture.shader = Shader.Find("Unlit/Transparent Colored");	
		}
		texture.mainTexture = holder.m_Texture;
		
	}
	
}
