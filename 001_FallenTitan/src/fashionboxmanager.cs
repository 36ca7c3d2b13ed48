using UnityEngine;

/// <summary>
/// Holds, for the fashion box window, the box being opened, how many times in a row it is used
/// and the window itself; the fashion box counterpart of giftboxmanager.
/// </summary>
public class fashionboxmanager {
    private static fashionboxmanager m_instance = null;
    private GTWindow m_window;
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    private int m_usetimes = 1;

    public static fashionboxmanager GetInstance() {
        if (m_instance == null)
            m_instance = new fashionboxmanager();
        return m_instance;
    }

    /// <summary>
    /// Zero or negative counts are stored as 1.
    /// </summary>
    public void SetGoodsUseTimes(int m_times) {
        if (m_times <= 0) {
            m_times = 1;
        }
        m_usetimes = m_times;
    }

    public int GetGoodsUseTimes() {
        return m_usetimes;
    }

    public GTWindow Getwindow {
        set {
            m_window = value;
        }
        get {
            return m_window;
        }
    }
}
