/// <summary>
/// 公会系统域名枚举
/// </summary>
public enum UnionType
{
    //// 信息
    Info,
    //// 技能
    Skill,
    //// 商店
    Shop,
    //// 活动
    Activity,
    //// 成就
    Achieve,
    //// 战斗
    Fight,
    //// 仓库
    Warehouse,
    //// 审核
    Audit,
    //// 退出
    Exit,
    //// 日志
    Log,
}
