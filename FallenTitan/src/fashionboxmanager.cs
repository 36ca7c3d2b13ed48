using UnityEngine;

/// <summary>
/// Holds, for the fashion box window, the box being opened, how many times in a row it is used
/// and the window itself: giftboxmanager's state, kept apart for the fashion box.
/// </summary>
public class fashionboxmanager : giftboxmanager {
    private static fashionboxmanager m_instance = null;

    public static new fashionboxmanager GetInstance() {
        if (m_instance == null)
            m_instance = new fashionboxmanager();
        return m_instance;
    }
}
