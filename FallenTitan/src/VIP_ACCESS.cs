/// <summary>
/// Only the first member has an explicit value, so each member's value is its position counting
/// from 0. Inserting or reordering a member changes every later number.
/// </summary>
public enum VIP_ACCESS //VIP特权奖励
{
    VIP_ACCESS_MAXTIRED = 0,//体力最大值
    VIP_ACCESS_FBEXPADD,//副本经验加成
    VIP_ACCESS_DIANJIN,//可点金手
    VIP_ACCESS_LADDERCHANEGECOUNT,//天梯挑战次数
    VIP_ACCESS_BUYMAXTIRED,//领取体力上限
    VIP_ACCESS_PAIMAIHANGSHIXIAN,//每日最多购买次数
    VIP_ACCESS_PAIMAIHANGSHANGJIACOUNT,//可上架物品数量(物品格子)
    VIP_ACCESS_AUTOFIGHTMAXCOUNT,//自动战斗次数上限
    VIP_ACCESS_SWEEPMAXCOUNT,  //扫荡次数上限
    VIP_ACCESS_FBHPMAXNUM,    //副本挑战次数上限
    VIP_ACCESS_MIJINGCHENGRECOUNT,  //秘境城池重置次数上限
    VIP_ACCESS_STONEBUYMAXCOUNT,    //可通过宇晶钻购买条数
    VIP_ACCESS_GOLDBUYMAXCOUNT,//可通过金币购买数量
    VIP_ACCESS_LINGGIFTTYPE,//抽取精魄礼包格子数量
    VIP_ACCESS_EITEFBREMAXCOUNT,//封魔深渊重置次数
    /// <summary>
    /// This is 15, the same value as VipPermission.union_Create. HEISHISHOPRE (27) and
    /// YAOQIANSHUOPENDICOUNT (29) likewise match their VipPermission members.
    /// </summary>
    VIP_ACCESS_CHREATGANG,//创建公会
    VIP_ACCESS_DEADTAREMAXCOUNT,//死亡塔防次数上限
    VIP_ACCESS_DEVILFBRECOUNT,//魔帝降临副本次数
    VIP_ACCESS_EXVMAXCOUNT,//探险次数
    VIP_ACCESS_FBREVILEMAXCOUNT,//讨伐邪神重置次数
    VIP_ACCESS_EXVBUYMAXCOUNT,//探险购买次数
    VIP_ACCESS_VIPFLAG,//VIP名字，菜单，头衔
    VIP_ACCESS_VIPPHOTO,//VIP金冠历史榜
    VIP_ACCESS_VIPSALEMACHINE,//VIP商店每日物品购买次数，VIP黑市次数上限
    VIP_ACCESS_FBFLOP,//副本翻牌
    VIP_ACCESS_YIJIANSHEHUN,//一键摄魂
    VIP_ACCESS_ZHAOHIGHTSHUIJING,//一键召唤水晶
    VIP_ACCESS_HEISHISHOPRE,//神秘商店手动刷新次数加成
    VIP_ACCESS_ZHAOHIGHTSEED,//一键召唤种子
    VIP_ACCESS_YAOQIANSHUOPENDICOUNT,//摇钱树开启个数
    VIP_ACCESS_QHSBUYMAXCOUNT,//次强化石购买次数
    VIP_ACCESS_EQUIPJINGHUA,//精华洗练
}
