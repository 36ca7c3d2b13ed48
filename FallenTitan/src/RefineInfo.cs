/// <summary>
/// Refinement records: an extra property unlocked at a level, and an equipment property with raw
/// and refine values.
/// </summary>
public class RefineAdditon
{
        public string property;                         //附加的属性
	public int level;				 //开放等级
	public int value;				 //百分比(0-10000表示0-100%)
}

public class EquipProperty
{
	public string	property;	//属性名
	public float rawVlue;  	//原始值
	public float refineValue; //洗炼值
	public FightAttribute attribute;

	#region public memeber function

	/// <summary>
	/// Returns only the refine part, not raw plus refine.
	/// </summary>
	public float GetRefineValueAdd()
	{
		return refineValue;
	}

        #endregion
}
