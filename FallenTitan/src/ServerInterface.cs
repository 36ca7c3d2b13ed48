using UnityEngine;

//进入阵营战
public class FCT_PlayerIntoCompWar
{
    public int roleid; //角色ID
    public string rolename; //角色名字
    public int vip; //vip等级
    public int side; //所属阵营
}

//角色击杀信息
public class FCT_RoleKill
{
    public int roleid; //角色ID
    public int killsnum; //击杀数量
    public string rolename; //角色名称
}

//阵营战基本信息
public class FCT_CompWarBaseInfo
{
    public int MaxKill; //最大连杀
    public int NowKill; //当前连杀
    public int WinNum; //胜利场次
    public int LoseNum; //失败场次
    public int Prestige; //功勋
    public int Money; //金钱
    public int Inspirite; //鼓舞度
}

//阵营积分战况
public class FCT_CompWarInteGrate
{
    public int LeftIntegrate; //左阵营积分
    public int RightIntegrate; //右阵营积分
}

//战报信息
public class FCT_CampWarBattleReport
{
    /// <summary>
    /// Each report carries both players' kill streaks.
    /// </summary>
    public int number; //战报标号
    public int WinerID; //胜利者ID
    public int LoserID; //失败者ID
    public int GoldNum; //金币数量
    public int PresitNum; //威望数量
    public int WinerCurrentKill; //胜利者当前连杀
    public int LoserCurrentKill; //失败者当前连杀
}
