/*
 * Keeps one lazily created shared instance holding the current window, a goods record and a use
 * count. SetGoodsUseTimes turns zero or negative counts into 1, so GetGoodsUseTimes always returns
 * at least 1.
 */
using UnityEngine;
public class giftboxmanager {
    private static giftboxmanager m_instance = null;
    private GTWindow m_window;
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    private int m_usetimes = 1;
    /// <summary>
    /// 得到实例
    /// </summary>
    public static giftboxmanager GetInstance() {
        if (m_instance == null)
            m_instance = new giftboxmanager();
        return m_instance;
    }

    public void SetGoodsUseTimes( int m_times) {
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
