/// <summary>
/// Holds a bonus tied to a buff: a percent part, a fixed part, and whether it belongs to attack or
/// defense.
/// </summary>
public class CharacterAppendProp
{
    //addType:1.是攻击上的；2.是防御上的
    public enum addEnum
    {
        none=0,
        attack,
        defense,
    }

    public int m_buffId;
    public int m_Percent;//获取到的伤害加成
    public int m_Fixed;//获取到的固定加成
    public addEnum addType;//加成类型
}
