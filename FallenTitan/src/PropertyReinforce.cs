/// <summary>
/// Describes one enhanceable property; GetMaxLevel fetches the cap from the table and caches it
/// once positive.
/// </summary>
public class PropertyReinforce
{
	public int level;				//强化等级
	public int index;				//属性索引
	public bool isPercent;			//是否是百分比增量
	public int cdTime;				//强化消息cd时间
	public int consumeNum;			//强化单点属性消耗的材料数
	public string name;				//强化名字
	public int value;				//增加的点数
	public int nextValue;			//下级增加的点数

	public int GetMaxLevel()
	{
		if (maxLevel <= 0)
			maxLevel = Smithy_LocalTable.GetPlayerMaxLevel(this);

		return maxLevel;
	}
	int maxLevel;	
}
