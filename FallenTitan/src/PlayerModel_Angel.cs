using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;

/// <summary>
/// 保存处理天使系统的相关数据
/// </summary>
public class CAngelData
{
    //当前有几个圣魂碎片
    public int blessangel;
    //圣魂碎片
    public int blessdebris;
    public int result;

    public int pos;//精灵当前选中的位置

    /// <summary>
    /// This stores the time taken by the last free bless.
    /// </summary>
    public int freebless;//上次免费的圣痕的消耗时间

    public List<int> blesslist;//当前圣魂选中列表

    public List<CBlessData> costblesslist;//消耗的圣魂列表
}

/// <summary>
/// 消息返回
/// </summary>
public class CAngelBlessReturn
{
    public int result;//召唤结果
    public int angel;//当前圣魂精华
    public int blesstype;//召唤类型
    /// <summary>
    /// The angel essence value from before the summon, kept beside the current one in angel.
    /// </summary>
    public int last_angel;
    public int freebless;
}

/// <summary>
/// 消息返回
/// </summary>
public class CAngelVipReturn
{
    public int result;//召唤结果
    public int angel;//当前圣魂精华
}
