/// <summary>
/// Holds one skill hot-key slot's data; the copy constructor copies each of the ten fields from
/// another instance, and the empty constructor leaves clickCount at 1 and the rest at defaults.
/// </summary>
public class CSkillHotKey
{
	public int skillid;
	public int postion;
	public int level;
	public int clickCount = 1;
	public int costmp;
	public CharacterCommand motion;
	public bool is_new;
	public CharacterCommand tmpMotion;
	public float tmpTime;
	public int tmpSkillId;
	public CSkillHotKey(CSkillHotKey source)
	{
		this.skillid=source.skillid;
		this.postion=source.postion;
		this.level=source.level;
		this.costmp=source.costmp;
		this.motion=source.motion;
		this.tmpTime=source.tmpTime;
		this.is_new = source.is_new;
		this.tmpMotion=source.tmpMotion;
		this.clickCount=source.clickCount;
		this.tmpSkillId=source.tmpSkillId;
	}
	public CSkillHotKey()
	{
		
	}
}
