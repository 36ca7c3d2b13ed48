using PBMessage;
/// <summary>
/// One star condition for a dungeon stage, with its hint text and completion flags.
/// </summary>
public class CFbStarState
{
	/// <summary>
	/// 条件所提示的信息
	/// </summary>
	public string m_condition_name = "";
	/// <summary>
	/// 摘星枚数
	/// </summary>
	public int m_star_index = 0;
	/// <summary>
	/// 条件达成与否
	/// </summary>
	public bool m_is_meet = false;
	/// <summary>
	/// 本次新达成
	/// </summary>
	public bool m_is_new = false;
	public CFbStarState()
	{

	}

	/// <summary>
	/// Shallow copy. The string is immutable, so sharing it is harmless.
	/// </summary>
	public CFbStarState Clone()
	{
		return (CFbStarState)this.MemberwiseClone();
	}
}
