/*
 * A lazily created singleton holding a one-shot use count that goes back to 1 after each read.
 */
using UnityEngine;
using PBMessage;

public class GoodsUseTimesManager
{
    private static GoodsUseTimesManager m_instance = null;
    private int m_usetimes = 1;

    public GoodsUseTimesManager()
    {
    }

    public static GoodsUseTimesManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new GoodsUseTimesManager();
        }

        return m_instance;
    }

    public void SetGoodsUseTimes(int m_times)
    {
        // Zero or negative counts are stored as 1.
        if (m_times <= 0)
        {
            m_times = 1;
        }

        m_usetimes = m_times;
    }

    public int GetGoodsUseTimes()
    {
        // Reading consumes the value: after SetGoodsUseTimes(5), a read returns 5 and the next
        // read returns 1.
        int usetimes = m_usetimes;

        m_usetimes = 1;

        return usetimes;
    }
}
