using UnityEngine;

/// <summary>
/// The account and password window (ui/scene_login/ui_login). LoginNormal fills and reads its
/// inputs and switches its panels; the window hands each button clicked on to m_click_event, by
/// the name LoginNormal.OnButtonClick takes it: the login panel's register button leads to the
/// register window (ButtonRegist), the try button plays as a guest (ButtonTry); the try-play panel,
/// shown after a guest's play, logs the guest in again (Button (Login)) or leads to the login panel
/// (ButtonLogon).
/// </summary>
public class LoginWindow : GTWindow
{
    public delegate void ClickEvent(string btn_name);
    public ClickEvent m_click_event;

    private static readonly string[,] m_buttons = new string[,] {
        { "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Login)", "Button (Login)" },
        { "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Register)", "ButtonRegist" },
        { "Camera/PanelLogin/AnchorCenter/Background/Btn/ButtonTry", "ButtonTry" },
        { "Camera/PanelTryPlay/AnchorCenter/Background/Btn/Button (Login)", "Button (Login)" },
        { "Camera/PanelTryPlay/AnchorCenter/Background/Btn/ButtonLogon", "ButtonLogon" },
    };

    void Start()
    {
        for (int i = 0; i < m_buttons.GetLength(0); i++)
        {
            Transform btn_transform = transform.Find(m_buttons[i, 0]);
            string btn_name = m_buttons[i, 1];
            if (btn_transform != null)
            {
                UIEventListener.Get(btn_transform.gameObject).onClick += obj => OnButtonClick(btn_name);
            }
        }
    }

    void OnButtonClick(string btn_name)
    {
        if (m_click_event != null)
        {
            m_click_event(btn_name);
        }
    }
}
