using UnityEngine;

/// <summary>
/// Remembers, per role and window, whether the notice about paying with bound diamonds is still
/// to be shown; kept in the player preferences so it shows once.
/// </summary>
public class BindMoneyConfig
{
    private static BindMoneyConfig m_instance;

    private BindMoneyConfig()
    {
    }

    public static BindMoneyConfig GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new BindMoneyConfig();
        }
        return m_instance;
    }

    /// <summary>
    /// Whether the notice is still to be shown for the role in that window.
    /// </summary>
    public bool ExistElement(int roleId, string uiName)
    {
        return PlayerPrefs.GetInt(Key(roleId, uiName), 1) != 0;
    }

    public void UpdateElement(int roleId, string uiName, bool show)
    {
        PlayerPrefs.SetInt(Key(roleId, uiName), show ? 1 : 0);
        PlayerPrefs.Save();
    }

    private static string Key(int roleId, string uiName)
    {
        return "BindMoneyInform_" + roleId + "_" + uiName;
    }
}
