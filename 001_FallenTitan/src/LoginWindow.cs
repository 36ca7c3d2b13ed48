using UnityEngine;

/// <summary>
/// The account and password window (ui/scene_login/ui_login). LoginNormal fills and reads its
/// inputs and switches its panels; the window hands the name of each button clicked on to
/// m_click_event.
/// </summary>
public class LoginWindow : GTWindow
{
    public delegate void ClickEvent(string btn_name);
    public ClickEvent m_click_event;

    private static readonly string[] m_button_paths = new string[] {
        "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Login)",
        "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Register)",
        "Camera/PanelLogin/AnchorCenter/Background/Btn/ButtonTry",
    };

    void Start()
    {
        foreach (string path in m_button_paths)
        {
            Transform btn_transform = transform.Find(path);
            if (btn_transform != null)
            {
                UIEventListener.Get(btn_transform.gameObject).onClick += OnButtonClick;
            }
        }
    }

    void OnButtonClick(GameObject obj)
    {
        if (m_click_event != null)
        {
            m_click_event(obj.name);
        }
    }
}
