using System.Collections.Generic;

/// <summary>
/// The equipment places whose durability runs low (0 lights place_1 of the main window's warning).
/// </summary>
public class Equip_Warn_Durablity
{
	private static Equip_Warn_Durablity m_instance = null;

	private List<int> m_warning_place = new List<int>();

	public static Equip_Warn_Durablity getinstance()
	{
		if (m_instance == null)
			m_instance = new Equip_Warn_Durablity();
		return m_instance;
	}

	public List<int> GetWarningPlace
	{
		get { return m_warning_place; }
	}
}
