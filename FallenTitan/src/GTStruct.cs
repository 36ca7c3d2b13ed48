/*
 * Declares the shared constants and signatures that other game code relies on: result codes,
 * module, guide and help identifiers, mail and chat sources, motion states, a log record and two
 * interfaces. No member here runs logic; each type is either a set of named numbers or a contract
 * that other code implements or calls. Many enums end in a Count, MAX or None member that sits at
 * or past the last real value. Several result enums split their codes into numeric blocks, so
 * callers compare against those numbers rather than against the order of declaration.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using System.Collections;

/// <summary>
/// 聊天来源
/// </summary>
public enum MessageSource
{
    /// <summary>
    /// 系统消息
    /// </summary>
    MS_System = 0,
    /// <summary>
    /// 好友消息
    /// </summary>
    MS_Friend,
    /// <summary>
    /// 队伍消息
    /// </summary>
    MS_Team,
    /// <summary>
    /// 工会消息
    /// </summary>
    MS_Gang,  
    /// <summary>
    /// 跨服交易消息
    /// </summary>
    MS_Trade,
    /// <summary>
    /// 跨服充值消息
    /// </summary>
    MS_Recharge,  
}


/// <summary>
/// Five states with implicit values 0 to 4 in declaration order, so inserting a member in the
/// middle shifts every later value and changes anything stored as a number.
/// </summary>
public enum NetMotionState
{
    NMS_MotionStart,    //进行动作
    NMS_CommandMoveStart, //命令移动开始
    NMS_CommandMoveEnd, //命令移动结束
    NMS_DirctionChange, //移动方向改变
    NMS_MotionEnd,       //动作结束
}

public delegate void MotionDelegate(RoleMotion motion);
/// <summary>
/// Unlike MotionDelegate, which receives a whole RoleMotion, this passes only the RoleMotionType
/// plus a float time, so a handler gets no other motion data.
/// </summary>
public delegate void MotionEventDelegate(RoleMotionType motion, float time);

/// <summary>
/// The three fields line up with the parameters of Unity's log message callback (message text,
/// stack trace, LogType), so one instance can carry one received log entry.
/// </summary>
public struct LogStruct
{
    public string logString;
    public string stackTrace;
    public LogType type;
}

/// <summary>
/// Values 0 to 4 are fixed explicitly, so reordering the members leaves their numbers intact.
/// </summary>
public enum GuideType
{
    TaskNpc = 0,
    TaskFight = 1,
    TaskShop = 2,
    SystemOpen = 3,
    CloseGuide = 4,
}


/// <summary>
/// Nine members with implicit values 0 to 8; the trailing comma after openArchaicalSecondView is
/// legal, and a member appended at the end would take 9.
/// </summary>
public enum GuideEnum
{
    findNpc = 0,
    findFb,
    openSystem,
    eliteFb,
    devilFb,
    enterFbScene,
    openSecondView,
    openActivityOnlyMask,
    openArchaicalSecondView,
   
}

/// <summary>
/// 回调包括恢复到起始阶段，包括复位相机，等等.
/// </summary>
public delegate void GoodsIsRecieveCall();

/// <summary>
/// noUse is -1 so it stays outside the 0 and 1 used for the two real places; default(GoodUsePlace)
/// is 0, which is city, not noUse.
/// </summary>
public enum GoodUsePlace
{
    noUse = -1,
    //主城
    city = 0,
    //在副本中
    fb = 1,
}

/// <summary>
/// Only a success value is named, so any other number cast to this type prints as a bare number.
/// </summary>
public enum HideFasionResult
{
    EHF_SUCCESS = 0,
}

/// <summary>
/// 强化属性接口返回值
/// </summary>
public enum IntensifyAttributeResult
{
    /// <summary>
    /// Codes run 0 to 8 without gaps; besides 0, code 7 is also named as a success, so a test that
    /// compares only against 0 does not catch it.
    /// </summary>
    INTENSIFYATTRIBUTE_SUCCESS = 0,
    INTENSIFYATTRIBUTE_STONENOTENOUGH = 1,
    INTENSIFYATTRIBUTE_MAXLEVEL = 2,
    INTENSIFYATTRIBUTE_CANNOTINTENSIFY = 3,
    INTENSIFYATTRIBUTE_NONE = 4,
    INTENSIFYATTRIBUTE_STONE = 5,
    INTENSIFYATTRIBUTE_ISNOTINCD = 6,
    INTENSIFYATTRIBUTE_CDTOZERO_SUCCESS = 7,
    INTENSIFYATTRIBUTE_ISINCD = 8,
}



/// <summary>
/// 宝石系统返回的值
/// </summary>
public enum JewelModuleResult
{
    /// <summary>
    /// Codes 0 to 17 run without gaps; 15 to 17 carry a JER_ prefix instead of JMR_ but belong to
    /// the same type and sequence.
    /// </summary>
    JMR_SUCCESS = 0,
    JMR_NO_OBJECT = 1,                  //物品不存在
    JMR_NO_HIGHER_OBJECT = 2,           //没有更高级的该类宝石
    JMR_NO_GOLD = 3,                    //没有楞伽仙晶
    JMR_NO_SILVER = 4,                  //没有白银
    JMR_NOT_HOLE = 5,                   //装备没有孔位
    JMR_HAVE_JEWEL = 6,                 //有宝石在孔内,不能装备
    JMR_OPERATE_FAIL = 7,               //操作失败(扣除金钱失败等)
    JMR_EQUIP_NOT_EXIST = 8,            //装备不存在
    JMR_JEWEL_NOT_EXIST = 9,            //该类宝石不存在
    JMR_NO_HOLE = 10,                    //没有孔位
    JMR_HAS_JEWEL = 11,                 //孔位孔上物品的数量超过最大装备数量
    JMR_JEWEL_NOT_ENOUGH = 12,          //宝石不足
    JMR_COMPOSE_FAIL = 13,              //合成失败
    JMR_JEWEL_RANK_IS_5 = 14,           //宝石不能合成5级
    JER_JEWEL_RANK_NOEQUAL = 15,        //所有宝石的等级必须相同
    JER_COMMON_PROPERTY = 16,           //转变的宝石不能有绑定和属性
    /// <summary>
    /// A success outcome other than 0, so a check that compares only with JMR_SUCCESS treats this
    /// result as not successful.
    /// </summary>
    JER_SUCCESS_IN_MAIL = 17,           //宝石合成成功，背包空间不够合成的无法被装备在口袋里，故放入邮箱里。
}

/// <summary>
/// The semicolon after the closing brace is legal in C# and has no effect.
/// </summary>
public enum LOVER_BUY_ERRCODE
{
    LOVER_SUCCESS = 0,
    LOVER_NOMONEY = 1,
    LOVER_CD = 2,
    LOVER_LIMIT = 3,
};

/// <summary>
/// Three independent constants rather than a sequence: -100, 2 and 30; stepping through the range
/// between them would hit many unnamed numbers.
/// </summary>
public enum GangActiveInfo
{
    NoLuck = -100,
    SignReward = 2,
    MaxGetNum = 30,
}

/// <summary>
/// GJ_None is -1 so it sits below the real jobs 0 to 3; GJ_Count is 4, the number of real jobs,
/// which can size an array indexed by job.
/// </summary>
public enum GangJob
{
    GJ_None = -1,
    GJ_Leader = 0,
    GJ_ViceLeader = 1,
    GJ_Elite = 2,
    GJ_Normal = 3,
    GJ_Count = 4,
}

public enum GangModuleID
{
    GANG_Bless = 1,
    GANG_LifeTree = 2,
    GANG_Boss = 3,
    GANG_Battle = 4,
    GANG_Default = 10,
}

/// <summary>
/// By name, values 0 to 2 are single colors and 3 to 5 are pairs of them; enGemColorCount 6 equals
/// the number of colors before it.
/// </summary>
public enum GemColor
{
    enGemRed = 0,
    enGemYellow = 1,
    enGemBlue = 2,
    enGemYellowRed = 3,
    enGemYellowBlue = 4,
    enGemRedBlue = 5,
    enGemColorCount = 6,
}

public enum GemColorType
{
    enSingleColor = 0,
    enDoubleColor = 1,
}

public enum GemComposeResult
{
    EGemC_Success = 0,
    EGemC_NoComposer = 1,
    EGemC_NoGem = 2,
    EGemC_NotGem = 3,
    EGemC_Unable = 4,
    EGemC_Exception = 5,
}

public enum GemSocketActionType
{
    bCheckInfo = 0,
    bSureAction = 1,
}

/// <summary>
/// Open is -1 and close is 0, so default(GemstoneHoleType) is GemstoneHoldClose; none takes 1.
/// </summary>
public enum GemstoneHoleType
{
    GemstoneHoldOpen = -1,
    GemstoneHoldClose = 0,
    none = 1,
}

public enum GemstoneListType
{
    GemstoneHole = 0,
    GemstoneCompose = 1,
    GemstoneChange = 2,
}

/// <summary>
/// GemstoneListType and GemstoneUIType both use 1 and 2 for compose and change, but they remain
/// distinct types, so passing one where the other is expected needs an explicit cast.
/// </summary>
public enum GemstoneUIType
{
    GemstoneBeset = 0,
    GemstoneCompose = 1,
    GemstoneChange = 2,
}

/// <summary>
/// Real grades run 1 to 5. GC_Count also has the value 5, equal to GC_Orange, so converting 5 to a
/// string may yield either name and a switch cannot list both as cases; GC_CountOffset 6 is one
/// past the highest grade.
/// </summary>
public enum GradeColor
{
    GC_White = 1,
    GC_Blue = 2,
    GC_Purple = 3,
    GC_Pink = 4,
    GC_Orange = 5,
    GC_CountOffset = 6,
    GC_Count = 5,
}

public enum GropMailType
{
    GT_All = 0,
    GT_Gang = 1,
    GT_List = 2,
}

/// <summary>
/// Declared internal, so it is visible only inside its own assembly; 0 is the invalid result and 1
/// is success.
/// </summary>
internal enum HarvestReturn
{
    illegality = 0,
    succeed = 1,
    noHavePlantSeed = 2,
    noExtend = 3,
    noHarvestState = 4,
}

/// <summary>
/// Members run 1 to 17 and Count is 18, one past the last value. A loop from 1 while below Count
/// visits all 17, while an array indexed directly by value needs length 18 with slot 0 unused.
/// </summary>
public enum Help_Layer
{
    Union_system = 1,
    UnionFight = 2,
    Skill = 3,
    Top_of_duel_system = 4,
    Auction_System = 5,
    Activeness = 6,
    ShengHun = 7,
    Pet_System = 8,
    EquipCompose_System = 9,
    MoneyTree = 10,
    Chest_System = 11,
    Reinforce_System = 12,
    Advance_System = 13,
    Physique_System = 14,
    Shop = 15,
    Vip = 16,
    Relics = 17,
    Count = 18,
}

/// <summary>
/// Single-method contract; an implementer receives the MainManage instance when a scene is entered.
/// </summary>
public interface IMainState
{
    void EnterScene(MainManage main);
}

public enum InviteType
{
    AgreeInvite = 0,
    RefuseInvite = 1,
    InviteMe = 2,
}

/// <summary>
/// Internal like HarvestReturn; values start at 1, so default(LandState) is 0, which has no name.
/// </summary>
internal enum LandState
{
    m_emptyLand = 1,
    m_harvest = 2,
    m_growing = 3,
    m_noExtend = 4,
}

/// <summary>
/// Values 0 to 5 are contiguous, and Count 6 equals the number of languages before it.
/// </summary>
public enum Language
{
    Chinese = 0,
    Koren = 1,
    Taiwan = 2,
    Vietnam = 3,
    Russia = 4,
    Southeast = 5,
    Count = 6,
}

/// <summary>
/// Codes 0 to 6 form one run, and LAR_ErrorOperate stands apart at 100.
/// </summary>
public enum LimitActivityResult
{
    LAR_Success = 0,
    LAR_TimesOver = 1,
    LAR_LowLevel = 2,
    LAR_NotInTime = 3,
    LAR_TiredTooBig = 4,
    LAR_HasGet = 5,
    LAR_LowTired = 6,
    LAR_ErrorOperate = 100,
}

public enum LimitedActivity_Layer
{
    Activity = 0,
    Daily = 1,
}

/// <summary>
/// Values fall in blocks: LO_Act_Begin 0 and LO_Act_End 100000 mark one range, four table entries
/// sit at 100001 to 100004 just past it, and LO_Center_Begin 200000 and LO_Center_End 300000
/// enclose LO_GiftBag at 200001.
/// </summary>
public enum LoadTableOperation
{
    LO_Act_Begin = 0,
    LO_Act_End = 100000,
    LO_Shop = 100001,
    LO_ActivityTime = 100002,
    LO_ChargeData = 100003,
    LO_TreasureBox = 100004,
    LO_Center_Begin = 200000,
    LO_GiftBag = 200001,
    LO_Center_End = 300000,
}

/// <summary>
/// Internal; None is 5, placed after the five equipment kinds at 0 to 4.
/// </summary>
internal enum LocalEquipType
{
    Weapon = 0,
    Armor = 1,
    Jewelery = 2,
    Assist = 3,
    Title = 4,
    None = 5,
}

/// <summary>
/// Guides run 1 to 21, NG_Count 22 is one past the last, and NG_MAX 100 leaves room above; NG_Task
/// and NG_MAX share names and values with NewGuidelines, but converting between the two types needs
/// a cast.
/// </summary>
public enum LocalGuidelines
{
    NG_Task = 1,
    NG_EquipRepair = 2,
    NG_MagicDeblocking = 3,
    NG_FirstSkill = 4,
    NG_SecondSkill = 5,
    NG_SmitheryIntensify = 6,
    NG_THirdSkill = 7,
    NG_SkillUpgrade = 8,
    NG_FourSkill = 9,
    NG_SecondIntensify = 10,
    NG_Consumables = 11,
    NG_ThirdIntensify = 12,
    NG_Duel = 13,
    NG_ExchangeDeblocking = 14,
    NG_DeadTower = 15,
    NG_CopyTeam = 16,
    NG_TitleTask = 17,
    NG_Title = 18,
    NG_FlopCardAndOutFB = 19,
    NG_OpenDeblock = 20,
    NG_NPCShopBuy = 21,
    NG_Count = 22,
    NG_MAX = 100,
}

/// <summary>
/// OpenStartWindow and OpenScene return IEnumerator, so they can run as Unity coroutines that yield
/// across frames, while the other members are plain calls. The getters return the login and
/// registration input as strings, including a separate password confirmation.
/// </summary>
public interface LoginInterface
{
    IEnumerator OpenStartWindow(ZalveFen.GTWindowManager.WindowHolder win, GTScene scene);
    IEnumerator OpenScene(ZalveFen.GTResourceManager.GameObjectHolder obj, Transform parent);
    void ChangeWindowByType(LoginWindowType type);
    void OpenLoginWindow(GTScene scene);
    void CloseLoginWindow();
    void OnButtonClick(string btn_name);
    void SendAccoountExitMsg(string account);
    void ClickLogin(string account, string password, int platform);
    string GetLoginAccount();
    string GetLoginPassword();
    string GetRegisterAccount();
    string GetRegisterPassword();
    string GetRegisterPasswordConfirm();
}

/// <summary>
/// NoneType 3 sits after the three real window types at 0 to 2.
/// </summary>
public enum LoginWindowType
{
    LoginType = 0,
    RegisterType = 1,
    TryPlayType = 2,
    NoneType = 3,
}

/// <summary>
/// Sources are grouped by number into 0 to 5, 100 to 126 and 200 to 225, with enMailNone at 300
/// above them all; the gaps between blocks have no names.
/// </summary>
public enum MailSource
{
    enMailPlayer = 0,
    enMailGMTool = 1,
    enMailAuction = 2,
    enMail3v3 = 3,
    enMailBoss = 4,
    enMailQunPi = 5,
    enMailCopy = 100,
    enMailSwitchCard = 101,
    enMailVIP = 102,
    enMailTaskFin = 103,
    enMailDeathTowerFin = 104,
    enMailDeathTowerFightKill = 105,
    enMailTopFight = 106,
    enMailQunpiKill = 107,
    enMail3V3Kill = 108,
    enMailLoverFin = 109,
    enMailLoverKill = 110,
    enMailOnline = 111,
    enMailShopBuy = 112,
    enMailFreeRevive = 113,
    enMailWishBag = 114,
    enMailGift = 115,
    enMailGemBag = 116,
    enMailFashionable = 117,
    enMailWelfare = 118,
    enMailStripEquGem = 119,
    enMailEquCom = 120,
    enMailArenaFight = 121,
    enMailGangFightKill = 122,
    enMailPortabletank = 123,
    enMailLadder = 124,
    enMailSweep = 125,
    enMailTrap = 126,
    enMailCellPhoneGift = 200,
    enMailYuXBao = 201,
    enMailGemConvert = 202,
    enMailGemCompose = 203,
    enMailTreauserBox = 204,
    enMailStarReward = 205,
    enMailFirstCharge = 206,
    enMailReturnMoney = 207,
    enMailLimitCharge = 208,
    enMailDayReward = 209,
    enMail_SingleCharge = 210,
    enMail_TotalCharge = 211,
    enMail_BindTelphone = 212,
    enMail_CdKey = 213,
    enMail_Vip = 214,
    enMail_JJGiftbag = 215,
    enMail_32Good = 216,
    enMail_MonthCard = 217,
    enMail_EverydayReward = 218,
    enMail_Gang = 219,
    enMail_JuedouFight = 220,
    enMail_BossFight = 221,
    enMail_3v3Rank = 222,
    enMail_IosPay = 223,
    enMail_RobGoods = 224,
    enMail_GangFB = 225,
    enMailNone = 300,
}

/// <summary>
/// MS_Read is 0, so default(MailState) reads as read rather than unread.
/// </summary>
public enum MailState
{
    MS_Read = 0,
    MS_UnRead = 1,
    MS_Send = 2,
}

public enum MailType
{
    MT_System = 0,
    MT_Player = 1,
    MT_SystemPrivate = 2,
    MT_Pet = 3,
}

/// <summary>
/// Members run 0 to 80 without gaps and Count is 81, the number of modules, so an array of length
/// Count can be indexed by any member. Model_ChooseFB 49 and Model_choosefb 76 differ only in case,
/// and C# treats them as separate members.
/// </summary>
public enum Model_Type
{
    Model_Shop = 0,
    Model_Rune = 1,
    Model_Bag = 2,
    Model_pet_info = 3,
    Model_Task = 4,
    Model_Email = 5,
    Model_JobChange = 6,
    Model_Smithy = 7,
    New_skill = 8,
    Model_Union = 9,
    Model_Arena = 10,
    Model_Inherit = 11,
    Model_Team = 12,
    Model_FbTeam = 13,
    Model_SecPro = 14,
    Model_Friend = 15,
    Model_Achievement = 16,
    Model_cloth = 17,
    Model_RoleBaseInfo = 18,
    Model_NpcShop = 19,
    Model_Active = 20,
    Model_Action = 21,
    Model_Mount = 22,
    Model_VIP = 23,
    Model_Title = 24,
    Model_ViewProfile = 25,
    Model_material = 26,
    Model_Duel = 27,
    Model_Rank = 28,
    Model_SystemSet = 29,
    Model_account = 30,
    Model_plate = 31,
    Model_Noticeboard = 32,
    Model_Vip_Machine = 33,
    Model_Ruggedness = 34,
    Model_PlayerBuff = 35,
    Model_GoodsUse = 36,
    Model_Information_Source = 37,
    Model_Chat = 38,
    Model_test = 39,
    Model_Map = 40,
    Model_LimitedActivity = 41,
    Model_Loading = 42,
    Model_Trade = 43,
    Model_Guide = 44,
    Model_JueDou = 45,
    Model_Larful = 46,
    Model_EquipExtras = 47,
    Model_Pattern = 48,
    Model_ChooseFB = 49,
    Model_FbCard = 50,
    Model_Kessen = 51,
    Model_Login = 52,
    Model_Recharge = 53,
    Model_LoginRole = 54,
    Model_NormalFb = 55,
    Model_shortcuts = 56,
    Model_Trigger = 57,
    Model_RecordChat = 58,
    Model_BossFB = 59,
    Model_PK3V3 = 60,
    Model_DiJing = 61,
    Model_Elitefb = 62,
    Model_Gemstone = 63,
    Model_Activeness = 64,
    Model_ShengHen = 65,
    Model_GoldFB = 66,
    Model_BoxFB = 67,
    Model_DeathCh = 68,
    Model_Advance = 69,
    Model_Tree = 70,
    Model_LordCopy = 71,
    Model_Forge = 72,
    Model_FbcardNew = 73,
    Model_EverydayReward = 74,
    Model_shortage = 75,
    Model_choosefb = 76,
    Model_FactionBattle = 77,
    Model_Relics = 78,
    Model_RobGoods = 79,
    Model_Wonderful = 80,
    Count = 81,
}

/// <summary>
/// Codes fall in blocks: 0 to 8, 1000 to 1005, 10000 to 10058 and 11001 to 11028, where
/// E_MAX_ERROR_CODE 11028 is one past the last real code. E_SUCESS is the only zero value.
/// </summary>
public enum ModuleResult
{
    E_SUCESS = 0,
    E_NOSRCPACK = 1,
    E_NODSTPACK = 2,
    E_BAGFULL = 3,
    E_INVALIDGRID = 4,
    E_GRID_NULL = 5,
    E_NOENOUGH_OBJ = 6,
    E_INVALIDTYPE = 7,
    E_BAGLIMIT = 8,
    E_OPERATE_FORBID = 1000,
    E_ASSIST_NOT_MACTCH = 1001,
    E_ASSIST_SHORTAGE = 1002,
    E_NEED_MONEY = 1003,
    E_NEED_MATERIAL = 1004,
    E_OPERATE_FAILD = 1005,
    E_MISS_PROTOCOL = 10000,
    E_DATA_EXCEPTION = 10001,
    E_CFG_EXCEPTION = 10002,
    E_OUTOF_SHAREMEMORY = 10003,
    E_MODULE_NOT_INIT = 10004,
    E_AUCTION_OBJ_NOT_EXIST = 10005,
    E_AUCTION_PAGE_ERROR = 10006,
    E_NEED_SKILL_POINT = 10007,
    E_ROLE_LEVEL_UNTOUCH = 10008,
    E_PRESKILL_UNTOUCH = 10009,
    E_ITEM_NOT_EXIST = 10010,
    E_ITEM_IN_CD = 10011,
    E_NEED_COVER_ONE_BUFF = 10012,
    E_HIGH_RANK_BUFF_EXIST = 10013,
    E_NOT_LOW_TIRED_VALUE = 10014,
    E_THREE_TIMES_TIRED_USED = 10015,
    E_FIFTEEN_TIMES_PROPERTY_USED = 10016,
    E_PLACE_ISNOT_TOWN = 10017,
    E_ASK_CHANGE_TO_PLAYER_INTERFACE = 10018,
    E_FREE_GRID_NOT_ENOUGH = 10019,
    E_ALREADY_SEAL = 10020,
    E_ZERO_FAIL_TIMES = 10021,
    E_THE_PET_EXIST = 10022,
    E_THE_RIDE_EXIST = 10023,
    E_ASK_CONFIRM_USE = 10024,
    E_SEAL_DIALOG_BOX = 10025,
    E_COMPOSE_DIALOG_BOX = 10026,
    E_BAG_OPENING_BOX = 10027,
    E_WISHGIFT_OPENING_BOX = 10028,
    E_TANK_OPENING_BOX = 10029,
    E_PET_OPENING_BOX = 10030,
    E_GEM_OPENING_BOX = 10031,
    E_COMPOSE_DIALOG_GEM = 10032,
    E_USE_NAMECHANGE_CARD = 10033,
    E_NAMECARD_IS_INCD = 10034,
    E_USE_ASSIGN_CARD = 10035,
    E_USE_FORGET_WATER = 10036,
    E_USE_REINFORCE_TICKET = 10037,
    E_HPISFULL = 10038,
    E_MPISFULL = 10039,
    E_HPANDMPISFULL = 10040,
    E_OUTOF_DATE = 10041,
    E_NEED_LUCKYSTONE = 10042,
    E_NEED_SCORE = 10043,
    E_NEED_GOLD = 10044,
    E_INVLAID_PACKAGE = 10045,
    /// <summary>
    /// ERROR_NOT_IN_PVE, ERROR_RELIVE_TIMEOUT and ERROR_NOTDIE use a different prefix but follow
    /// the same numbering as the E_ codes around them.
    /// </summary>
    ERROR_NOT_IN_PVE = 10046,
    ERROR_RELIVE_TIMEOUT = 10047,
    E_NEED_PRESTIGE = 10048,
    ERROR_NOTDIE = 10049,
    E_USE_MOUNT = 10050,
    E_NO_USE_MOUNT = 10051,
    E_CANNOT_USE_MOUNT = 10052,
    E_MOUNT_ERROR = 10053,
    E_DIED_INVITE = 10054,
    E_DESPAIR_INVITE = 10055,
    E_DEEP_TICKETS = 10056,
    E_TANK_MAX_USETIME = 10057,
    E_FASHION_BAG_OPENING_BOX = 10058,
    E_NOTLEARN = 11001,
    E_ALREADYLEARN = 11002,
    E_BADPROID = 11003,
    E_BLUEPRINTNOTFOUND = 11004,
    E_DIFFPRO = 11005,
    E_MATIRALNOTENOUGH = 11006,
    E_COMPOSEFAILED = 11007,
    E_GOLDNOTENOUGH = 11008,
    E_INVALID_HOTKEYPOS = 11009,
    E_GOLDAFRESH_TIMELIMIT = 11010,
    E_SAMEOBJECTCANTCOMPOSE = 11011,
    E_DIFFPLACE_CANTCOMPOSE = 11012,
    E_MUST_USE_HIGH_LEVEL = 11013,
    E_RARE_EQUIP_COMPOSE_NOTALLOWED = 11014,
    E_PROFESSION_NOT_MATCH = 11015,
    E_DRESS_SEAL_EQUIP = 11016,
    E_DESEAL_NOTSEAL = 11017,
    E_NEED_FREEGRID = 11018,
    E_BEYOND_MAXSALE = 11019,
    E_BUY_SELF = 11020,
    E_TARGET_OFFLINE = 11021,
    E_OPEN_SAGECRAFT_GEM = 11022,
    E_MAX_USE_TIMES = 11023,
    E_USE_SILAVER = 11024,
    E_USE_OBJECT_COUNT_ERROR = 11025,
    E_NOT_NEED_RESET_SKILL = 11026,
    E_ITEM_ENUME_NOT_EXIST = 11027,
    E_MAX_ERROR_CODE = 11028,
}

/// <summary>
/// Types 0 to 14 are contiguous, and MT_Count 15 equals their number.
/// </summary>
public enum MonsterType
{
    MT_NORMAL = 0,
    MT_ELITE = 1,
    MT_RARE = 2,
    MT_BOSS = 3,
    MT_SPEEDKILL = 4,
    MT_BOSSSTATE = 5,
    MT_WORLDBOSS = 6,
    MT_OBSTACLES = 7,
    MT_ELITEBOSS = 8,
    MT_MAGICBOSS = 9,
    MT_SUMMONING = 10,
    MT_VIPBOX = 11,
    MT_ORE = 12,
    MT_JIGUAN = 13,
    MT_GANGBOSS = 14,
    MT_Count = 15,
}

/// <summary>
/// Values are sparse: -100, 9 to 15, 20 and 21, and 30 to 33. 0 has no name, so default(NPC_Result)
/// prints as a bare number.
/// </summary>
public enum NPC_Result
{
    NPC_Data_Error = -100,
    NPC_NO_Npc_Object = 9,
    NPC_NO_Exit_Object = 10,
    NPC_NO_Gold = 11,
    NPC_NO_Vectory = 12,
    NPC_NO_HonorBadge = 13,
    NPC_NO_BackObject = 14,
    NPC_NO_Enough_Object = 15,
    NPC_Victory_Success = 20,
    NPC_Honor_Success = 21,
    NPC_CurrencyType_Gold = 30,
    NPC_CurrencyType_Silver = 31,
    NPC_CurrencyType_Victory = 32,
    NPC_CurrencyType_Honor = 33,
}

/// <summary>
/// Guides run 1 to 43 with no count member; NG_MAX 100 is the only upper marker.
/// </summary>
public enum NewGuidelines
{
    NG_Task = 1,
    NG_SkillFirst = 2,
    NG_SkillSecond = 3,
    NG_SkillThird = 4,
    NG_SkillFour = 5,
    NG_SkillFirstUpGrade = 6,
    NG_EnterCopy = 7,
    NG_EliteCopy = 8,
    NG_MagicCopy = 9,
    NG_CopyTeam = 10,
    NG_SoulFrist = 11,
    NG_SoulSecond = 12,
    NG_EquipComposeFrist = 13,
    NG_EquipComposeSecond = 14,
    NG_Bag = 15,
    NG_GOLBINSHOP = 16,
    NG_Rise = 17,
    NG_Auction = 18,
    NG_Tree = 19,
    NG_Forging = 20,
    NG_Gang = 21,
    NG_WishWear = 22,
    NG_Wish = 23,
    NG_Arena = 24,
    NG_LimitActivity = 25,
    NG_3V3 = 26,
    NG_VIPMachine = 27,
    NG_DailyTask = 28,
    NG_Duel = 29,
    NG_DeathTower = 30,
    NG_LimitWelfare = 31,
    NG_Relics = 32,
    NG_FactionBattle = 33,
    NG_ACTIVITYFB_GOBLIN = 34,
    NG_RobGoods = 35,
    NG_Pet = 36,
    NG_MYSTERYSHOP = 37,
    NG_ACTIVITYFB_TRAP = 38,
    NG_EQUIPDISCOMPOND = 39,
    NG_EQUIPREFIN = 40,
    NG_WELFAREACTIVITY = 41,
    NG_ACTIVITYFB_TRAP_INSIDE = 42,
    NG_Pet_LevelUp = 43,
    NG_MAX = 100,
}

/// <summary>
/// Values start at 2, so 0 and 1 have no name.
/// </summary>
public enum NotifyType
{
    Set_HP = 2,
    Set_MP = 3,
    Set_FullHP = 4,
    Set_FullMP = 5,
}

/// <summary>
/// Aliases run 0 to 94 without gaps, and OBJ_ALIAS_COUNT 95 equals their number, so it can bound a
/// loop or size a table indexed by alias.
/// </summary>
public enum ObjectAlias
{
    OBJ_LOVE_REWARD_1201 = 0,
    OBJ_LOVE_REWARD_1202 = 1,
    OBJ_LOVE_REWARD_1203 = 2,
    OBJ_LOVE_REWARD_1204 = 3,
    OBJ_HP_YINGXIONG_YAOSHUI = 4,
    OBJ_JINGYANKA_25 = 5,
    OBJ_JINGYANKA_50 = 6,
    OBJ_JINGYANKA_100 = 7,
    OBJ_XINYUAN_LIHE = 8,
    OBJ_MOJIEKANGPILAO_YAOJI = 9,
    OBJ_JIAOSE_GENGMINGKA = 10,
    OBJ_GAOJI_MOJIEKANGPILAO_YAOJI = 11,
    OBJ_JIXIAN_MOJIEKANGPILAO_YAOJI = 12,
    OBJ_SIWANGZHI_YAOQINGHAN = 13,
    OBJ_DUIHUANKA_XIAO_JINBI = 14,
    OBJ_DUIHUANKA_ZHONG_JINBI = 15,
    OBJ_DUIHUANKA_DA_JINBI = 16,
    OBJ_DUIHUANKA_GAOJI_JINBI = 17,
    OBJ_DUIHUANKA_SHISHI_JINBI = 18,
    OBJ_DUIHUANKA_JIXIAN_JINBI = 19,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJI_3TIAN = 20,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJITAOZHUANG_3TIAN = 21,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJI_7TIAN = 22,
    OBJ_LIBAO_SUIJI_SHIZHUANG_TAOZHUANG_7TIAN = 23,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJI_30TIAN = 24,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJITAOZHUANG_30TIAN = 25,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJI_WUXIANZHI = 26,
    OBJ_LIBAO_PUTONG_SHIZHUANG_SUIJITAOZHUANG_WUXIANZHI = 27,
    OBJ_LIBAO_SUIJI_QIANGHUAQUAN = 28,
    OBJ_CHENGHAO_YUANDANLAILIAO = 29,
    OBJ_CHENGHAO_CIJIUYINGXIN = 30,
    OBJ_CHENGHAO_ZHENGDANJIANIANHUA = 31,
    OBJ_CHENGHAO_YUZIXIELAO = 32,
    OBJ_CHENGHAO_TUANTUANYUANYUAN = 33,
    OBJ_CHENGHAO_ZUIGUANGRONGDE = 34,
    OBJ_CHENGHAO_DAZHIRUOYU = 35,
    OBJ_CHENGHAO_QINGMINGSHIJIE = 36,
    OBJ_CHENGHAO_TIANDAOCHOUQIN = 37,
    OBJ_CHENGHAO_WOAIMAMA = 38,
    OBJ_CHENGHAO_TIANZHENWUXIE = 39,
    OBJ_CHENGHAO_QINGZONGNIANHUA = 40,
    OBJ_CHENGHAO_BABAQUNA = 41,
    OBJ_CHENGHAO_JIAODAOYOUFANG = 42,
    OBJ_CHENGHAO_YOUMEIRENXI = 43,
    OBJ_CHENGHAO_QIANLIGONGCHANJUAN = 44,
    OBJ_CHENGHAO_JUGUOHUANTENG = 45,
    OBJ_CHENGHAO_NANGUAJISHI = 46,
    OBJ_CHENGHAO_JINPAIDANSHEN = 47,
    OBJ_CHENGHAO_XIANXIEGUOJIA = 48,
    OBJ_CHENGHAO_SHENGZIZHIDAN = 49,
    OBJ_CHENGHAO_GUANGYAOHAOJUE = 50,
    OBJ_CHENGHAO_DUOLUOZHIHUN = 51,
    OBJ_CHENGHAO_SHENZUHOUYI = 52,
    OBJ_CHENGHAO_BUMIELONGHUN = 53,
    OBJ_CHENGHAO_YILINGSUZHU = 54,
    OBJ_CHENGHAO_YIJIZHIWANG = 55,
    OBJ_CHENGHAO_JINGLINGZHIWANG = 56,
    OBJ_SHENGJIJINGYAN_5 = 57,
    OBJ_LIBAO_GONGHUIZHAN_GUANJUN_HUIZHANG = 58,
    OBJ_LIBAO_GONGHUIZHAN_GUANJUN_FUHUIZHANG = 59,
    OBJ_LIBAO_GONGHUIZHAN_GUANJUN_HUIYUAN = 60,
    OBJ_LIBAO_GONGHUIZHAN_YAJUN_HUIZHANG = 61,
    OBJ_LIBAO_GONGHUIZHAN_YAJUN_FUHUIZHANG = 62,
    OBJ_LIBAO_GONGHUIZHAN_YAJUN_HUIYUAN = 63,
    OBJ_ZHUFUSUIPIAN = 64,
    OBJ_LIBAO_32GEZAN = 65,
    OBJ_LIBAO_CHONGWU = 66,
    OBJ_CHONGWU_XIAOTUFUFEIFEI = 67,
    OBJ_CHONGWU_BENGTIAODEDOUDOU = 68,
    OBJ_CHONGWU_XIAOKULOUDASI = 69,
    OBJ_CHONGWU_KUXUANCHENGXUYUAN = 70,
    OBJ_CHONGWU_KUANGYESHEJISHI = 71,
    OBJ_CHONGWU_XIEEDEDANDAN = 72,
    OBJ_CHONGWU_JIANYINGDEXIAOGUI = 73,
    OBJ_LINGHUNSHI = 74,
    OBJ_BANGDINGZUAN = 75,
    OBJ_ANYGOLD = 76,
    OBJ_ANYSILVER = 77,
    OBJ_RONGYU = 78,
    OBJ_ZUANSHIYINGBI = 79,
    OBJ_HONORBADGE = 80,
    OBJ_FLASH_WEAPON_WARRIOR = 81,
    OBJ_FLASH_WEAPON_MAGE = 82,
    OBJ_FLASH_WEAPON_ARCHER = 83,
    OBJ_FLASH_WEAPON_SAINTS = 84,
    OBJ_SWEEPROLL = 85,
    OBJ_EQUIP_ELITE = 86,
    OBJ_LILIAN_CHUJI = 87,
    OBJ_LILIAN_MID = 88,
    OBJ_LILIAN_HIGHT = 89,
    OBJ_QIANGHUASHI = 90,
    OBJ_BAODISHI = 91,
    OBJ_GANGRICHIES = 92,
    OBJ_PILAOZHI = 93,
    OBJ_DUIHUANKA_CHAOJI_JINBI = 94,
    OBJ_ALIAS_COUNT = 95,
}

/// <summary>
/// Values 1 to 5 equal GradeColor's GC_White to GC_Orange, so a cast between the two types keeps
/// those five. 6 and 7 have no GradeColor name, and enMaxObjectColor 8 is one past the last.
/// </summary>
public enum ObjectColorAttr
{
    enWhiteObject = 1,
    enBlueObject = 2,
    enPurpleObject = 3,
    enPinkObject = 4,
    enOrangeObject = 5,
    enPlaneObject = 6,
    enHighPlaneObject = 7,
    enMaxObjectColor = 8,
}

public enum ObjectSealStatus
{
    enDeSeal = 0,
    enSeal = 1,
}
