using UnityEngine;

/// <summary>
/// Listener of the prompt dialog: shows the role's fight value and how far it rose or fell with
/// the last change. Windows that show their own figures hide it while they are open.
/// </summary>
public class Prompt_Listen : MonoBehaviour
{
	private static Prompt_Listen m_instance = null;

	private int m_fight_value = -1;

	public static Prompt_Listen GetInstance()
	{
		return m_instance;
	}

	void Awake()
	{
		m_instance = this;
	}

	void OnDestroy()
	{
		if (m_instance == this)
			m_instance = null;
	}

	public void HideFightValue(bool is_hide)
	{
		Helper.SetVisible(transform, "fightValue", !is_hide);
	}

	/// <summary>
	/// The first call only takes the value; later ones show the difference, e.g. "+120" or "-40".
	/// </summary>
	public void FightValueChange(Role_BaseInfo info)
	{
		if (info == null)
			return;
		int change = m_fight_value < 0 ? 0 : info.m_fightvalue - m_fight_value;
		m_fight_value = info.m_fightvalue;
		Helper.ChangeLabeText(transform, "fightValue/value", m_fight_value.ToString());
		if (change != 0)
		{
			Helper.ChangeLabeText(transform, "fightValue/change", (change > 0 ? "+" : "") + change);
		}
	}
}
