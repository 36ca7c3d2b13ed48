/*
 * Process-wide lazy singleton that holds relics battle state. RelicsBattle stores the latest
 * GM_RelicsRewardData here when the reward message arrives, and readers fetch it through
 * getRewardData. A separate boolean result flag is kept through setFbResult and getFbResult. Each
 * set overwrites the previous value, and nothing here clears either one.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class RelicsManager
{
    PBMessage.GM_RelicsRewardData m_rewardData;
    bool fbResult;

    private static RelicsManager m_instance;

    private RelicsManager()
    { }

    public static RelicsManager GetInstance()
    {
        // The instance is created on the first call, and later calls return that same object.
        if (m_instance == null)
        {
            m_instance = new RelicsManager();
        }
        return m_instance;
    }

    void Start()
    { }

    public void setRewardData(PBMessage.GM_RelicsRewardData rewardData)
    {
        this.m_rewardData = rewardData;
    }

    public GM_RelicsRewardData getRewardData()
    {
        return m_rewardData;
    }


    public void setFbResult(bool value)
    {
        fbResult = value;
    }

    public bool getFbResult()
    {
        return fbResult;
    }
}
