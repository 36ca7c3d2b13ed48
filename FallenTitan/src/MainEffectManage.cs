/// <summary>
/// Hands a request to show or hide an effect of the main window (e.g. a red point "skill_6") on to
/// the window that registered displayMainEffect.
/// </summary>
public class MainEffectManage
{
	private static MainEffectManage m_instance = null;

	public DisplayMainEffect displayMainEffect;

	public static MainEffectManage GetInstantiation()
	{
		if (m_instance == null)
			m_instance = new MainEffectManage();
		return m_instance;
	}

	public void notifyDisplayMainEffect(string name, bool is_show)
	{
		if (displayMainEffect == null)
		{
			return;
		}
		displayMainEffect.Invoke(name, is_show);
	}
}
