/*
 * Declares the enumerations and delegate types the client shares. They cover scene and platform
 * kinds, item subkinds and package types, result codes for package, pet, reinforce, shop and skill
 * operations, property and notification indices, motion ranges and fixed goods IDs. Many enums
 * carry marker members (Count, Begin/End, Max, Num) that bound a range or size a table. Numbering
 * is not uniform: some enums start at 0, some at 1 or a higher base, and several have gaps or two
 * names sharing a value. Read each value from its declaration rather than assuming a pattern.
 * Nothing here holds state or runs code.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using ZalveFen;

public enum SceneType
{
	ST_None,
	ST_Loading,
	ST_City,
	ST_BattleStart,
	ST_PveDungeon,
	ST_PvpDungeon,
	ST_BattleEnd,
}

public enum PlatformType
{
	/// <summary>
	/// PT_IOS is 0, so default(PlatformType) and an unset field read as iOS, not Android.
	/// </summary>
	PT_Android = 1,
	PT_IOS = 0,
}

public enum SecondSystem
{
	//商城(大类)
	Shop_Fashion = 1001,//时装(大类)
	/// <summary>
	/// Members count up from 1001: FashionHead is 1002 through FashionWeapon 1006, then Shop_VIP
	/// 1007 up to Shop_LimitBuy 1013.
	/// </summary>
	Shop_FashionHead,
	Shop_FashionBody,//身躯时装
	Shop_FashionBottom,
	Shop_FashionSuit,
	Shop_FashionWeapon,
	Shop_VIP,//VIP
	Shop_Preferential,//优惠
	Shop_Gem,//宝石
	Shop_Tools,//道具
	Shop_Comprehensive,//综合
	Shop_HotItem,//热销
	Shop_LimitBuy,//限时抢购
	/// <summary>
	/// This member shares 1006 with Shop_FashionWeapon, so a test v &lt;= Shop_Label accepts
	/// 1001–1006. For example, Shop_FashionSuit 1005 passes and Shop_VIP 1007 fails. Because two
	/// names share 1006, Enum.ToString on that value may return either name.
	/// </summary>
	Shop_Label = Shop_FashionWeapon,//时装的最后一类：不大于它的都是时装

	//公会
	Union_List = 1101,//公会列表
	/// <summary>
	/// Each group uses its own hundred block: union 1101–1106, gem 1201–1203, arena 1301–1304 and
	/// task 1401–1404.
	/// </summary>
	Union_HomePage,//公会首页
	Union_Fight,//公会争夺战
	Union_Skill,//公会技能
	Union_Log,//公会日志
	Union_Shop,//公会商店

	//宝石
	Gem_Inlay = 1201,//宝石镶嵌
	Gem_Compose,//宝石合成
	Gem_Convert,//宝石转化
	
	//竞技场
	Arena = 1301,//竞技场
	Arena_Armory,//竞技场军火库
	Arena_PointReward,//竞技场积分奖励
	Arena_HonorShop,//荣耀商店
	
	//任务
	Task_Mainline = 1401,//主线
	Task_Branch,//支线
	Task_Daily,//日常
	Task_Special,//特殊
	
	//活动
	Activity_Organ = 10141,
	Activity_GoldFB,//金币副本
	Activity_Larful = 10500,//欢乐周
	Activity_Qunpi,//阵营大战
	Activity_BossFight = 10900,//单人Boss战
	Activity_3v3 = 11000,//3v3热血大赛
	Activity_FactionBattle = 11300,
}

public enum SecProfession
{
	DRESSMAKER = 60,//裁缝
	EQUIPCREATOR,//铁匠
	MAGICCREATOR,//魔法师
	GOLDCREATOR,//淘金师
}

/// <summary>
/// Every member has an explicit value, so reordering members keeps their numbers. Values 93–97 are
/// unassigned, and enKindCount is 99, one above the highest kind 98 rather than the number of
/// kinds.
/// </summary>
public enum ObjectSubKind
{
	enKindPoleAxe = 0,			//枪戟
	enKindTwinAxe = 1,			//双刀
	enKindWand = 2,				//法杖
	enKindSpellbook = 3,			//魔典
	enKindMagicWand = 4,			//魔杖
	enKindArrow = 5,				//弓箭
	enKindTruncheon = 6,			//双锤
	enKindOneHandedMaces = 7,	//单手剑
	/// <summary>
	/// Armour sits in four blocks of five (heavy 8, cloth 13, leather 18, plate 23), each in the
	/// order up, down, shoulder, waist, foot. So material = (v - 8) / 5 and slot = (v - 8) % 5. For
	/// example, enKindLeatherWaist 21 gives 13, which is material 2, slot 3.
	/// </summary>
	enKindHeavyUp = 8,			//重甲上身
	enKindHeavyDown = 9,			//重甲下身
	enKindHeavyShoulder = 10,	//重甲肩部
	enKindHeavyWaist = 11,		//重甲腰部
	enKindHeavyFoot = 12,		//重甲脚部
	enKindClothUp = 13,			//布甲上身
	enKindClothDown = 14,		//布甲下身
	enKindClothShoulder = 15,	//布甲肩部
	enKindClothWaist = 16,		//布甲腰部
	enKindClothFoot = 17,		//布甲脚部
	enKindLeatherUp = 18,		//皮甲上身
	enKindLeatherDown = 19,		//皮甲下身
	enKindLeatherShoulder = 20,	//皮甲肩部
	enKindLeatherWaist = 21,		//皮甲腰部
	enKindLeatherFoot = 22,		//皮甲脚部
	enKindPlateUp = 23,		//板甲上身
	enKindPlateDown = 24,		//板甲下身
	enKindPlateShoulder = 25,	//板甲肩部
	enKindPlateWaist = 26,			//板甲腰部
	enKindPlateFoot = 27,		//板甲脚部
	enKindNecklace = 28,         //项练
	enKindRing = 29,             //戒指
	enKindBracelet = 30,         //手镯
	/// <summary>
	/// Accessories 31–38 and magic stones 39–46 list the same eight names in the same order, so
	/// each stone equals its accessory plus 8, e.g. enKindAssitRanger 36 and enKindMagicStoneRanger
	/// 44.
	/// </summary>
	enKindAssitMars = 31,          //火星饰品
	enKindAssitBerserker = 32,    //狂战士饰品
	enKindAssitFrostMaster = 33,  //冰法师饰品
	enKindAssitBlazeMaster = 34,  //炎法师饰品
	enKindAssitSoulWarlock = 35,  //魂术师饰品
	enKindAssitRanger = 36,       //游侠饰品
	enKindAssitPaladin = 37,      //圣骑士饰品
	enKindAssitDarkness = 38,     //黑暗骑士饰品
	enKindMagicStoneMars = 39,           //火星
	enKindMagicStoneBerserker = 40,     //狂战士
	enKindMagicStoneFrostMaster = 41,   //冰法师
	enKindMagicStoneBlazeMaster = 42,   //炎法师
	enKindMagicStoneSoulWarlock = 43,   //魂术师
	enKindMagicStoneRanger = 44,        //游侠
	enKindMagicStonePaladin = 45,       //圣骑士
	enKindMagicStoneDarkness = 46,      //黑暗骑士
	enKindTask = 47, //任务
	enKindShop = 48, //商城
	enKindFashionHead = 49,
	enKindFashionWeapon = 50,
	enKindFashionBack = 51,
	enKindFashionHand = 52,
	enKindFashionUp = 53,
	enKindFashionDown = 54,
	enKindFashionBag = 55,
	/// <summary>
	/// Values 56–59 equal StableGoodsId.Shortcut_HP through Shortcut_State.
	/// </summary>
	enKindMedicinalHP = 56,
	enKindMedicinalMP = 57,
	enKindBuff = 58,
	enKindStatusMedical = 59,
	enKindCopper = 60,
	enKindGoldOre = 61,
	enKindDiamondOre = 62,
	enKindRedDiamond = 63, 
	enKindPet = 64,
	enKindCommon = 65,
	enKindCommonMaterial = 66,
	enKindSagecraftMaterial = 67,    //鉴定石
	enKindSmeltMaterial = 68,        //熔炼石
	enKindForgeMaterial = 69,         //强化石
	enKindOreMaterial = 70,    //矿石
	enKindCoinMaterial = 71,          //钱币
	enKindLikeMaterial = 72,    //魔心
	enKindGem = 73,
	enKindSagecraftGem = 74,
	enKindBless = 75,
	enKindNormalPocketJar = 76,
	enKindSpecialPocketJar = 77, 
	enKindReinforceStone = 78, 		//强化卷
	enKindBlessBreak = 79,
	enKindSilver = 80,
	enKindExchangGold = 81, 
	enKindGiftBag = 82, 
    enForgeTicket = 83, //强化卷轴
	enKindTitle = 84,
	enKindMoney = 85,
	enKindExp = 86,
	enKindPowerExp = 87,
	enKindPVPExp = 88,
	enKindPrestige = 89,
	enKindTiredvalue = 90,
	enKindBindGold = 91, 
	enKindDynGiftBag = 92, 
	enKindGang_rich = 98, //战盟个人贡献通用货币
	enKindCount = 99
}

public enum PackageResult
{
	/// <summary>
	/// Only success is 0; the rest count up 1–12 in declaration order, so inserting a member
	/// renumbers everything after it.
	/// </summary>
	EPKG_SUCCESS	= 0,	//成功
	EPKG_NEEDFREEGRID,		//需要空格子
	EPKG_INVALIDTYPE,		//无效的包裹类型
	EPKG_INVALIDPACKAGE,	//无效的包裹
	EPKG_InvalidGrid,		//格子无效
	EPKG_EmptyGrid,			//空格子
	EPKG_NumNotEnough,		//数量不足
	EPKG_GridGmidNotMatch,	//原格子物品与目标格子物品不匹配
	EPKG_CannotSplit,		//物品不可分
	EPKG_NeedGold,			//需要元宝
	EPKG_StoreFull,			//存储空格不足
	EPKG_NeedSilver,		//需要金币
	EPKG_Exception,			//异常
}

public enum ShengHenDragType
{
	TypeEquip,
	TypeBag,

	/// <summary>
	/// TypeCount is 2, the number of members before it.
	/// </summary>
	TypeCount
};

public enum PackageType
{
	/// <summary>
	/// The dressed kinds are negative (-4 to -1). Container kinds count up from 10 (Equip 10 to
	/// Bless 17), and Chip jumps to 19, leaving 18 unnamed. Storage is 100 and the pet kinds are
	/// 200 and 201. No member is 0, so default(PackageType) matches no name.
	/// </summary>
	enDressBless = -4,
	enDressTitile = -3,
	enPackageDressFashion = -2,
	enPackageDressEquip = -1,
	enPackageEquip = 10,
	enPackageMaterial,
	enPackageFashion,
	enPackageConsumable,
	enPackageTask,
	enPackageTitle,
	enPackagePet,
	enPackageBless,
	enPackageChip = 19,
	enPackageStorage = 100,
	enPetConsumable = 200,
	enPetEquip,
}

public enum PlugState
{
	SPS_UnAction = 0,
	SPS_Active,
	SPS_Actioned,
}

public enum PROFESSION
{
	/// <summary>
	/// Count is 4. Values 0–3 are the same numbers as the first four Profession members.
	/// </summary>
	ZHANSHI = 0,
	MOFASHI,
	GONGSHOU,
	SHENGTU,
	Count,
}

public enum PropertyDelegateType
{
	/// <summary>
	/// Numbering is implicit from 0, so pp_totalChargeCount is 78 and ppMaxDelegate is 79, the
	/// count of members before it; pp_Param is a second name for 79. Inserting a member shifts
	/// every later value, ppMaxDelegate included.
	/// </summary>
	pp_hpfull,
	pp_diamond,
	pp_hpnow,
	pp_profession,
	pp_hprecovernow,
	pp_mprecovernow,
	pp_tiredvalue,
	pp_honourvalue,
	pp_prestige,
	pp_accomplishment,
	pp_gold,
	pp_binddiamond,
	pp_last_loginoff_time,
	pp_system_mail_time,
	pp_pet,
	pp_petcount,
	pp_pet_bag_grid,
	pp_gang_rich,
	pp_mpfull,
	pp_mpnow,
	pp_statuelevel,
	pp_FightData,
	pp_level,
	pp_exp,
	pp_fightvalue,
	pp_PVPLevel,
	pp_name,
	pp_incrementid,
	pp_AppendStruct,
	pp_BaseData,
	pp_FullData,
	pp_totalexp,
	pp_playermapid,
	pp_playerposx,
	pp_playerposy,
	pp_playervecx,
	pp_playervecy,
	pp_playerspeed,
	pp_accountid,
	pp_runictrough,
	pp_onlinestate,
	pp_totalgrade,
	pp_FullSkillData,
	pp_FullBuffData,
	pp_playerFightVal,
	pp_skillpoint,

	pp_playerfbType, //角色所在副本的类型
	pp_playerFBID,
	pp_playerFBServerID,
	pp_equipgrade,
	pp_goldfreshcount,
	pp_gridinfo,
	pp_VIPVendorData,
	pp_fristChargeCount,
	pp_fristIsGet,
	pp_Vip,
	pp_MaxTireVal,
	pp_FashionData,
	pp_equiptitle,
	pp_equipDurability,
	pp_SystemShowNum,
	pp_buffstatus,
	pp_topFightRate,//高手过招状态
	pp_moduleState,//各系统开启状态
	pp_mygangname,//我的战盟名称
	pp_mygangjob,
	pp_SevenIsClose,//七天大礼
	pp_SevenOverDay,
	pp_RiseTitle,
	pp_playerFBtypeid,//角色副本类型ID
	pp_isblack,
	pp_isfriend,
	pp_blessdebris,
	pp_createtime,
	pp_last_loginon_time,
	pp_hidefashion,
	pp_topFightData,
	pp_initok,
	pp_totalChargeCount,
	ppMaxDelegate,
	pp_Param = ppMaxDelegate
};

/// <summary>
/// Handler type that receives a list of TouchFinger values.
/// </summary>
internal delegate void OnTouchEvent(List<TouchFinger> touchs);

public delegate void RecordState(int recordId, RecordClick_Listen.RecordState id);

public delegate void ShowUseObjectNotifyFun(GoodsInfo info);

public enum OutPosType
{
	/// <summary>
	/// OPT_NONE is 3, not 0, so default(OutPosType) reads as OPT_NORMALFB.
	/// </summary>
	OPT_NORMALFB = 0,
	OPT_DEATHTOWER,
	OPT_CITY,
	OPT_NONE,
	OPT_Elite,
	OPT_SpecialFb,
	OPT_MoWang,
}

internal enum PatrolPathType
{
	PPT_PingPong = 0,
	PPT_Queue,
}

public enum PetResult
{
	EPet_Success = 0,
	EPet_NotExsit,
	EPet_FullLevel,
	EPet_NoPrestige,
	EPet_NotPet,
	EPet_UnlawfulName,
	EPet_NameLenError,
	EPet_Exception,
}

internal enum PlantReturn
{
	/// <summary>
	/// Unlike the result enums that put success at 0, here 0 is illegality and succeed is 1, so a
	/// zero or unset value is not success. RefreshReturn and SeedUpReturn use the same layout.
	/// </summary>
	illegality = 0,
	succeed,
	haveSeed,
	noExtent,
	noHaveSeed,
}

public enum PlayDataClass
{
	/// <summary>
	/// Values run from 1 to notify_onlinestate 34. The order differs from PropertyDelegateType, so
	/// one cannot be cast to the other: notify_profession is 1 while pp_profession is 3.
	/// </summary>
	notify_profession = 1,
	notify_level,
	notify_hpfull,
	notify_hpnow,
	notify_hprecovernow,
	notify_mpfull,
	notify_mpnow,
	notify_mprecovernow,
	notify_tiredvalue,
	notify_honourvalue,
	notify_prestige,
	notify_accomplishment,
	notify_fightvalue,
	notify_statuelevel,
	notify_money,
	notify_gold,
	notify_score,
	notify_exp,
	notify_playermapid,
	notify_playerposx,
	notify_playerposy,
	notify_playervecx,
	notify_playervecy,
	notify_last_loginoff_time,
	notify_system_mail_time,
	notify_pet,
	notify_pet_bag_grid,
	notify_gang_rich,
	notify_totalexp,
	notify_incrementid,
	notify_accountid,
	notify_runictrough,
	notify_totalgrade,
	notify_onlinestate,
}

public enum ProbabilityAttriType
{
	/// <summary>
	/// PAT_None is -1, so the real types hold 0–4. PAT_Count is 5 and can size a table indexed by
	/// them, with PAT_None falling outside it.
	/// </summary>
	PAT_None = -1,
	PAT_PhysicCrit,
	PAT_MageCrit,
	PAT_Hit,
	PAT_Dodge,
	PAT_Block,
	PAT_Count,
}

public enum Profession
{
	/// <summary>
	/// Eight more members follow at 4–11 after the four shared with PROFESSION, and
	/// P_ProfessionCount is 12.
	/// </summary>
	P_WARRIOR = 0,
	P_MAGE,
	P_ARCHER,
	P_SAINTS,
	P_FIGHTGOD,
	P_MADWARRIOR,
	P_ICEMAGE,
	P_FIREMAGE,
	P_MAGICMAN,
	P_RANGER,
	P_LIGHTKNIGHTS,
	P_DARKKNIGHTS,
	P_ProfessionCount,
}

public enum QuitFBType
{
	QUIT_3V3 = 0,
	QUIT_FBServerDown,
	QUIT_ClinetDoubleClick,
	QUIT_ReadyInFB,
	QUIT_ClinetRequest,
	QUIT_PlayerDropLine,
	QUIT_FBFinish,
	QUIT_ROLENotLogin,
	QUIT_GMTOOL,
	QUIT_TOWERILLEGAL,
}

internal enum RefreshReturn
{
	illegality = 0,
	succeed,
	noneSeed,
	bested,
	noDiamond,
	failure,
}

public enum ReinforceResult
{
	ERein_SUCESS = 0,
	ERein_Failed,
	ERein_NotExist,
	ERein_NotDressable,
	ERein_NeedFreeGrid,
	ERein_NeedSilver,
	ERein_Decompose,
	ERein_Unable,
	ERein_FullReinfore,
	ERein_FullStar,
	ERein_Exception,
}

public enum ReinforceTicketResult
{
	ETicket_Success = 0,
	ETicket_NoEquip,
	ETicket_NoTicket,
	ETicket_EquipBetter,
	ETicket_StarNotEqual,
	ETieckt_Exception,
}

public enum RepaireType
{
	SingleRepaire = 0,
	EquipedRepaire,
	AllEquipRepaire,
}

public enum RequestTradeACK
{
	RT_SendOK = 0,
	RT_RoleOffLine,
	RT_InTrading,
	RT_RefuseTrade,
	RT_TradeSealSelf,
	RT_TradeSealPeer,
	RT_TradePeerInCopy,
	RT_TradeSelfUnlock,
	RT_TradePeerUnlock,
}

public enum RewardResult
{
	Reward_Success = 0,
	Reward_Fail,
	Reward_TimeNot,
	Reward_HadAchieve,
	Reward_FullPackage,
	Reward_OverTime,
	Reward_GetBind,
}

public enum RewardType
{
	/// <summary>
	/// Explicit values mix with implicit runs: Swept 800 is followed by 801–812 (MonthCard to
	/// topfightTried), and Wonderful_Sign 820 by 821–825. C# allows duplicate enum values, so a
	/// third member added after topfightTried would silently share NiceReward's 815. Reward_Count
	/// is 1002, one above Reward_Default, not a member count.
	/// </summary>
	Reward_SingleCharge = 102,
	Reward_TotalCharge = 103,
	Reward_RushLevel = 130,
	Reward_BindTelphone = 150,
	Reward_CdKey = 202,
	Reward_Vip = 204,
	Reward_SevenSurprise = 402,
	Reward_JJGiftbag = 403,
	Reward_32Good = 404,
	Reward_Swept = 800,
	Reward_MonthCard,
	Reward_DayReward,
	Reward_Gang,
	Reward_ArenaRank,
	Reward_JuedouFight,
	Reward_BossFight,
	Reward_3v3Rank,
	Reward_SevenDayVip,
	Reward_AreanVP,
	Reward_IosPay,
	Reward_GivingTried,
	Reward_topfightTried,
	Reward_NiceReward = 815,
	Wonderful_Sign = 820,
	Wonderful_Hero,
	Wonderful_Login,
	Wonderful_DayCharge,
	Wonderful_TotalCost,
	Wonderful_Fuli,
	Reward_Default = 1001,
	Reward_Count,
}

public enum RoleAttribute
{
	/// <summary>
	/// RA_HP to RA_MPRecover hold 1–32 between the markers RA_ValueBegin 0 and RA_ValueEnd 33, and
	/// the percent markers form a separate range at 100–101. RA_AttriCount is 32, the number of
	/// attributes, which is also RA_MPRecover's value, so the two names share it.
	/// </summary>
	RA_ValueBegin = 0,
	RA_HP,
	RA_MP,
	RA_Strength,
	RA_Intellect,
	RA_Stamina,
	RA_Spirit,
	RA_PhyAttack,
	RA_MagAttack,
	RA_IndAttack,
	RA_PhyDefense,
	RA_MagDefense,
	RA_PhyCritical,
	RA_MagCritical,
	RA_Hit,
	RA_Dodge,
	RA_Blocking,
	RA_Spasticity,
	RA_Rigidity,
	RA_IceReinforce,
	RA_IceResistance,
	RA_FireReinforce,
	RA_FireResistance,
	RA_LightReinforce,
	RA_LightResistance,
	RA_DarkReinforce,
	RA_DarkResistance,
	RA_CarryWeight,
	RA_AttSpeed,
	RA_CastSpeed,
	RA_CopyMoveSpeed,
	RA_HPRecover,
	RA_MPRecover,
	RA_ValueEnd,
	RA_PercentBegin = 100,
	RA_PersentEnd,
	RA_AttriCount = 32,
}

public enum RoleMotionType
{
	/// <summary>
	/// Members are grouped into ranges bounded by markers: movement between MoveBegin 1 and MoveEnd
	/// 7, and reactions and idles at 50–68. Attacks RMT_Attack1–10 sit at 101–110 inside 100–199.
	/// </summary>
	RMT_None = 0,
	RMT_MoveBegin,
	RMT_Walk,
	RMT_WalkBack,
	RMT_WalkLeft,
	RMT_WalkRight,
	RMT_Run,
	RMT_MoveEnd,
	RMT_Idle = 50,
	RMT_BeAttack,
	RMT_BeAttack1,
	RMT_BeAttack2,
	RMT_Die,
	RMT_BeatBack,
	RMT_BlowFly,
	RMT_BeatBackStand,
	RMT_BlowFlyStand,
	RMT_EnterReady,
	RMT_Enter,
	RMT_SpacialIdle,
	RMT_Dance1,
	RMT_Relive,
	RMT_Mining,
	RMT_Win,
	RMT_KnockDown,
	RMT_KnockDownStand,
	RMT_WeakIdle,
	RMT_AttackStart = 100,
	RMT_Attack1,
	RMT_Attack2,
	RMT_Attack3,
	RMT_Attack4,
	RMT_Attack5,
	RMT_Attack6,
	RMT_Attack7,
	RMT_Attack8,
	RMT_Attack9,
	RMT_Attack10,
	RMT_AttackEnd = 199,
	/// <summary>
	/// RMT_Skill_n equals RMT_SkillStart + n, e.g. RMT_Skill_3 is 203. RMT_SkillEnd is 245, and a
	/// skill added before it moves it up by one.
	/// </summary>
	RMT_SkillStart = 200,
	RMT_Skill_1,
	RMT_Skill_2,
	RMT_Skill_3,
	RMT_Skill_4,
	RMT_Skill_5,
	RMT_Skill_6,
	RMT_Skill_7,
	RMT_Skill_8,
	RMT_Skill_9,
	RMT_Skill_10,
	RMT_Skill_11,
	RMT_Skill_12,
	RMT_Skill_13,
	RMT_Skill_14,
	RMT_Skill_15,
	RMT_Skill_16,
	RMT_Skill_17,
	RMT_Skill_18,
	RMT_Skill_19,
	RMT_Skill_20,
	RMT_Skill_21,
	RMT_Skill_22,
	RMT_Skill_23,
	RMT_Skill_24,
	RMT_Skill_25,
	RMT_Skill_26,
	RMT_Skill_27,
	RMT_Skill_28,
	RMT_Skill_29,
	RMT_Skill_30,
	RMT_Skill_31,
	RMT_Skill_32,
	RMT_Skill_33,
	RMT_Skill_34,
	RMT_Skill_35,
	RMT_Skill_36,
	RMT_Skill_37,
	RMT_Skill_38,
	RMT_Skill_39,
	RMT_Skill_40,
	RMT_Skill_41,
	RMT_Skill_42,
	RMT_Skill_43,
	RMT_Skill_44,
	RMT_SkillEnd,
}

public enum RuneClipType
{
	/// <summary>
	/// Values start at 1 (C 1, B 2, A 3), and Clip_Num is 4, one above the highest clip rather than
	/// the count of three. The value 0 is unnamed.
	/// </summary>
	Clip_C = 1,
	Clip_B,
	Clip_A,
	Clip_Num,
}

public enum RuneRaceType
{
	DiJing = 0,
	BuSi,
	JingLing,
	LangRen,
	JuMo,
	LongZu,
	NiuTou,
	ZhuRu,
	YuRen,
	TaiTan,
	/// <summary>
	/// RaceNum is 10, the number of races at 0–9.
	/// </summary>
	RaceNum,
}

public enum RunesType
{
	RY_Buff = 0,
	RY_Hp,
}

public enum SCENETYPE
{
	SCENETYPE_PVE = 0,
	SCENETYPE_PVP,
}

public enum SHOPBUY_ERRCODE
{
	/// <summary>
	/// Values 2 and 3 are unnamed. From OBJECTISDOWN 4, numbering runs on to LIMITCOUNT 14. Two
	/// codes name a success: 0 and SHOPBUY_SUCCESS_INMAIL 12.
	/// </summary>
	SHOPBUY_SUCCESS = 0,
	SHOPBUY_MONEYNOTENOUGH,
	SHOPBUY_OBJECTISDOWN = 4,
	SHOPBUY_OBJECTISOVER,
	SHOPBUY_OBJECTCOUNTERR,
	SHOPBUY_PROFFERR,
	SHOPBUY_NOHAVEEXCHANGE,
	SHOPBUY_SCORENOTENOUGH,
	SHOPBUY_OBJECTERR,
	SHOPBUY_GIFTISOVER,
	SHOPBUY_SUCCESS_INMAIL,
	SHOPBUY_NOTONSALE,
	SHOPBUY_LIMITCOUNT,
}

public enum SKILLRESULT
{
	SKILL_SUCCESS = 0,
	ERROR_NOMATCHSKILLLV,
	ERROR_SKILLERROR,
	ERROR_LVLESS,
	ERROR_SPLESS,
	ERROR_HAVEHOTKEY,
	ERROR_OBJECTLESS,
	ERROR_NORESET,
	ERROR_UNKNOW,
	ERROR_GOLDLESS,
	ERROR_SKILLISUNLOCK,
	ERROR_PARENT_SKILL_IS_NOT_UNLOCK,
	ERROR_PARENT_SKILL_LOW_LEVEL,
	ERROR_LOW_GOLD,
}

public enum SPMailCause
{
	enAuctionRejected = 0,
	enAuctionBuy,
	enPackageFull,
}

public enum SYSTEM_UNLOCK_LIST
{
	/// <summary>
	/// Entries run 1–85 from NPG_PLAYERPROPERTY to NPG_BUYSOUL, and NPG_COUNT is 86. A table
	/// indexed directly by value therefore needs 86 slots, with slot 0 unused.
	/// </summary>
	NPG_PLAYERPROPERTY = 1,
	NPG_BACKPACK,
	NPG_SYSTEM,
	NPG_MAP,
	NPG_PAY,
	NPG_WELFAREACTIVITY,
	NPG_MARKET,
	NPG_COPY,
	NPG_CHAT,
	NPG_NPCSTORE,
	NPG_VIPVENDINGMACHINE,
	NPG_WAREHOUSE,
	NPG_HALL,
	NPG_EQUIP,
	NPG_FASHION,
	NPG_PROPERTY,
	NPG_CONSUMABLES,
	NPG_FASTSELL,
	NPG_FRISTBAG,
	NPG_LINGBAG,
	NPG_DAYCARD,
	NPG_MOREACTIVITY,
	NPG_VIP,
	NPG_COPYTEAM,
	NPG_DURABLEREPAIR,
	NPG_SKILL,
	NPG_INTENSIFY,
	NPG_ACHIEVEMENT,
	NPG_EMAIL,
	NPG_TASK,
	NPG_AUCTION,
	NPG_LEADERBROAD,
	NPG_HANDBOOK,
	NPG_TOPDUEL,
	NPG_ACTIVITY,
	NPG_STORY,
	NPG_GUILD,
	NPG_FRIEND,
	NPG_SECRETARY,
	NPG_TITLE,
	NPG_SMITHINTENSIFY,
	NPG_SMITHADDTION,
	NPG_SMITHINLAY,
	NPG_GUARDRAFFIL,
	NPG_COLOSSEUM,
	NPG_DOOMTOWER,
	NPG_DEOUBLEEXP,
	NPG_FREETRIED,
	NPG_GUARDRAFFILTEAM,
	NPG_DAILYTASK,
	NPG_TITLETASK,
	NPG_GOLBINSHOP,
	NPG_YuXBao,
	NPG_ACTIVE,
	NPG_GEM,
	NPG_VOW,
	NPG_PET,
	NPG_WISH,
	NPG_LADDER,
	NPG_EQUIPUPDATE,
	NPG_PROPERTYINSTENSIFY,
	NPG_BOXCOPY,
	NPG_ELITECOPY,
	NPG_MAGICCOPY,
	NPG_3V3,
	NPG_BOSS,
	NPG_EQUIPCOMPOSE,
	NPG_GUILDFIGHT,
	NPG_WORLDCUP,
	NPG_YAOQIANSHU,
	NPG_FORGE,
	NPG_RISE,
	NPG_FIGHT,
	NPG_LOOKPROPERTY,
	NPG_RELICS,
	NPG_ROB,
	NPG_FactionBattle,
	NPG_ACTIVITYFB_GOBLIN,
	NPG_MYSTERYSHOP,
	NPG_ACTIVITYFB_TRAP,
	NPG_EQUIPDISCOMPOND,
	NPG_EQUIPREFIN,
	NPG_WONNDERFUL,
	NPG_BUYGOLD,
	NPG_BUYSOUL,
	NPG_COUNT,
}

public enum SagecraftResult
{
	ESage_SUCESS = 0,
	ESage_NotExist,
	ESage_StoneNotExist,
	ESage_NotDressable,
	ESage_StoneNotMatch,
	ESage_NeedSilver,
	ESage_Exception,
}

internal enum SeedUpReturn
{
	illegality = 0,
	succeed,
	noGold,
	noDiamond,
	Extended,
	noExtendCondition,
}

public enum ServerFlag
{
	SERVER_FLAG_NEW = 0,
	SERVER_FLAG_TUIJIAN,
	SERVER_FLAG_NULL,
}

public enum ServerState
{
	SERVER_STATE_OK = 0,
	SERVER_STATE_HOT,
	SERVER_STATE_REPAIR,
	SERVER_STATE_WAIT,
	SERVER_STATE_TEST,
}

public enum SetState
{
	/// <summary>
	/// The open/close states 0–1 and the error codes 200–201 share this type.
	/// </summary>
	STATE_OPEN = 0,
	STATE_CLOSE,
	ERROR_ROLEID = 200,
	ERROR_DATA,
}

public enum SevenReceive_Result
{
	/// <summary>
	/// Numbering starts at 9 (Today 10, Tomorrow 11, Error_Data 12); 0 is unnamed.
	/// </summary>
	Now_Receive = 9,
	Today_Receive,
	Tomorrow_Receive,
	Error_Data,
}

public enum SkillPointType
{
	enPointSP = 0,
	enPointQP,
}

public enum SkillType
{
	enInitiativeSkill = 0,
	enPassiveSkill,
	enPeculiarSkill,
	enSkillTypeCount,
}

public enum SmithyExpandType
{
	enAddition = 1,
	enSagecraft,
	enReinforce,
	enGem,
	enForge,
}

public enum SmithyType
{
	equipUp = 1,
	propReinforce = 2,
	fashionCompose = 3,
	/// <summary>
	/// Although declared last, none holds 0, so it is the default value.
	/// </summary>
	none = 0,
}

public enum Special_FB
{
	Elitefb = 0,
	Devil,
}

public enum StableGoodsId
{
	/// <summary>
	/// Small codes and ten-digit item IDs share the default int type. The largest, Doom 1708030001,
	/// fits under int.MaxValue 2147483647; a larger ID would not compile without changing the
	/// underlying type. StrengthAttri to SpritAttri (3–6), PhyicalCriAttri 12, MagicCriAttri 13 and
	/// HitAttri 14 equal the like-named RoleAttribute members.
	/// </summary>
	StrengthAttri = 3,
	IntellAttri = 4,
	StaminaAttri = 5,
	SpritAttri = 6,
	PhyicalCriAttri = 12,
	MagicCriAttri = 13,
	HitAttri = 14,
	BlockAttri = 15,
	DodgeAttri = 16,
	/// <summary>
	/// The first attribute after the rated ones (defence, critical, hit, dodge, block).
	/// </summary>
	HarmFreeAttri = 17,
	/// <summary>
	/// Values 56–59, Jewel 73, the Deblock pair 76/77 and Silver_Exchange 81 equal ObjectSubKind
	/// enKindMedicinalHP–enKindStatusMedical, enKindGem, the pocket-jar kinds and
	/// enKindExchangGold.
	/// </summary>
	Shortcut_HP = 56,
	Shortcut_MP = 57,
	Shortcut_BUFF = 58,
	Shortcut_State = 59,
	Jewel = 73,
	Icon_Size = 75,
	Deblock_Norlal = 76,
	Deblock_Special = 77,
	Silver_Exchange = 81,
	First_Elitefbid = 1301,
	Devilfbid = 1401,
	Honour_Medal = 1306640003,
	ReivedMedal = 1306530014,
	Wish_Giftbox = 1306530006,
	VictoryMedal = 1307130001,
	Silver = 1308030001,
	Diamond = 1308530001,
	SoulStone = 1307130002,
	ReinforceStone = 1307130003,
	ReinforceRoll15 = 1306750021,
	EquipProtectRoll = 1306950001,
	EquipEssence = 1306530012,
	Jewel_Package_Lower = 1308230007,
	Jewel_Package_Upper = 1308230033,
	Exp = 1308630001,
	Lower_Energy_Stone = 1308710001,
	Upper_Energy_Stone = 1308740001,
	Honour = 1308930001,
	TiredValue = 1309030001,
	BindGold = 1309130001,
	DeathEmail = 1306530011,
	Credit = 1309830001,
	BlessingChip = 1707930001,
	Doom = 1708030001,
	LowPetExpMedicine = 1306520001,
	MiddlePetExpMedicine = 1306530013,
	HighPetExpMedicine = 1306540001,
}
