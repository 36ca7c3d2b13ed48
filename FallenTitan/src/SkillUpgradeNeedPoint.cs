/*
 * Shows on its UILabel the gold needed for the skill given to SetSkillID, in red when the player's
 * gold is below that amount. The text is refreshed on each skill-point change event, which is
 * subscribed in Start and dropped in OnDestroy.
 */
using UnityEngine;
using FallenTitan;

public class SkillUpgradeNeedPoint : MonoBehaviour {
	
	private int m_skillid;
	private UILabel m_label;
	
	// Use this for initialization
	void Start () 
	{
		m_label = transform.GetComponent<UILabel>();
		PlayerSkillManager.GetManager().RegisterSkillPointChangeEvent(UpdateSkillNeedGold);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void SetSkillID(int skillid)
	{
		m_skillid = skillid;
		UpdateSkillNeedGold();
	}
	//显示玩家所拥有的钱和书籍学习所需要的钱
	public void UpdateSkillNeedGold()
	{
		long have_need_gold = FTPlayerLocal.roleInfo.m_gold;
		long skill_need_gold = PlayerSkillManager.GetManager().GetSkillNeedGoldByID(m_skillid);
		// Negative gold counts as 0, so any positive cost then shows red.
		if(have_need_gold < 0)
		{
			have_need_gold = 0;
		}
		string text_value = string.Empty;
		if(have_need_gold < skill_need_gold)
		{
			text_value = "[FF0000]" + skill_need_gold + "[-]";
		}
		else
		{
			text_value = skill_need_gold.ToString();
		}
	
		// SetSkillID can run before Start, so the label is fetched here if it is still missing.
		if(m_label == null)
			m_label = transform.GetComponent<UILabel>();
		if(m_label != null)
			m_label.text = text_value;
	}
	//修改单位
	private string ChangeDisplayFormat(long num)
	{
		string change_str = string.Empty;

		// Example: 250000 becomes 25 plus the localized suffix.
		if( num >= 100000)
		{
			change_str = (num/10000).ToString() + Localization.Localize("billion 0");
		}
		else
		{
			change_str = num.ToString();
		}
		return change_str;
	}
	void OnDestroy()
	{
		PlayerSkillManager.GetManager().UnregisteSkillPointChangeEvent(UpdateSkillNeedGold);
	}
}
