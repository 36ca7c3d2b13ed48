/// <summary>
/// 通知列表
/// </summary>
public delegate void notifyEvent();

/// <summary>
/// 小红点系统-功能序号设置
/// </summary>
/// <param name="type">功能类型</param>
/// <param name="num">开放角色等级</param>
public delegate void setFunctionNumber(SYSTEM_UNLOCK_LIST type,int num);

//封包增加
public delegate void applyPlayRecord();

//单包增加
public delegate void applyOneRecord(int itemId,int recordId);
