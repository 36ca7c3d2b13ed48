/// <summary>
/// Three plain classes with only public int and long fields and no methods, each grouping values
/// that travel together.
/// </summary>
public class forceticketinfo
{
    public int tickpackid;       //票的存储器
    public int tickgrid;       //票所在的背包id
    public int equippackid;   //装备的存储位置
    public int equipgrid;     //装备所在的背包id
}

public class adresscomposeinfo
{
    public long cardobjectid; // 暂定卡牌ID
    public long object1;
    public long object2;
}

public class sealEquipinfo
{
	public long gmid;
	public int  sealtypeid;
}
