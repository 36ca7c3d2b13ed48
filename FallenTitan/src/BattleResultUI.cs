/*
 * Singleton that holds the data shown by the battle result window. OpenByUnionFB clears the
 * previous result, picks a title key, formats a damage tip from the server message and copies the
 * non-null rewards, then opens the window. The window's script reads TitleName, TipsOne, TipsTwo
 * and Rewards when it starts and calls ExeDelege when it closes. The fields therefore have to be
 * filled before OpenWindow runs.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class BattleResultUI
{
    private string m_titlename = string.Empty;
    private string m_tips1 = string.Empty;
    private string m_tips2 = string.Empty;

    private string[] Titlename = { "label_ZDJG_1", "label_ZDJG_2", "label_ZDJG_3" };


    GTWindow m_window;
    static BattleResultUI m_instance;

    private List<BattleReward> m_RewardList;
    private OnClickCallBack m_del;

    public delegate void OnClickCallBack();

    /// <summary>
    /// The instance is created on the first call. Every caller after that gets the same object, so
    /// whatever the last Open call stored is what the result window reads.
    /// </summary>
    public static BattleResultUI GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new BattleResultUI();
        }
        return m_instance;
    }


    /// <summary>
    /// Runs the stored callback if there is one and reports whether it ran. The result window
    /// treats a false return as the signal to send the player back to the city.
    /// </summary>
    public bool ExeDelege()
    {
        if (m_del!=null)
        {
            m_del();
            return true;
        }

        return false;
    }


    /// <summary>
    /// 打开结算 界面
    /// </summary>
    /// 公会副本
    public void OpenByUnionFB(PBMessage.GM_GangFB_TakeFight rdata)
    {
        // Clearing first keeps a previous result's callback, tips or rewards from leaking into
        // this one.
        InitAllData();
        //加载标题  
        m_titlename = Titlename[2];

        if (rdata != null)
        {
            // The damage value fills the localized format string. m_tips1 stays empty on this
            // path.
            m_tips2 = string.Format(Localization.Localize("union_fb_attack"), rdata.damage);

            if (rdata.rewards != null)
            {
                for (int i = 0, max = rdata.rewards.Count; i < max; i++)
                {
                    PBMessage.GM_GangFB_Reward r = rdata.rewards[i]; ;
                    // Null entries are skipped, so the reward list holds only real rewards.
                    if (r == null)
                    {
                        continue;
                    }

                    BattleReward data = new BattleReward(r.objectid, r.number);
                    m_RewardList.Add(data);
                }
            }
        }
        OpenWindow();
    }

    public void OpenWindow()
    {
        if (m_window != null)
        {
            CloseWindow();
        }
        GTScene currscene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(currscene, "ui/scene_union/Battle_result", GTWindow.WindowLayer.SubWindow, typeof(FTFactionBattleWindow));
    }

    public void CloseWindow()
    {
        if (m_window != null)
        {
            GTWindowManager.CloseWindow(ref m_window);
        }
    }

    /// <summary>
    /// An existing list is cleared rather than replaced, so Rewards returns the same list object
    /// across opens.
    /// </summary>
    void InitAllData()
    {
        m_del = null;
        m_titlename = string.Empty;
        m_tips1 = string.Empty;
        m_tips2 = string.Empty;

        if (m_RewardList!=null)
        {
            m_RewardList.Clear();
        }
        else
        {
            m_RewardList = new List<BattleReward>();
        }
    }

    public List<BattleReward> Rewards
    {
        get { return m_RewardList; }
    }

    public string TitleName
    {
        get { return m_titlename; }
    }

    public string TipsOne
    {
        get { return m_tips1; }
    }

    public string TipsTwo
    {
        get { return m_tips2; }
    }

    

}

/// <summary>
/// Pairs an object type id with a count. The result window looks up the type id for the name and
/// icon, and shows the count as "xN".
/// </summary>
public class BattleReward
{
    public int m_typeid;
    public int m_count;

    public BattleReward(int typeid, int count)
    {
        m_typeid = typeid;
        m_count = count;
    }
}
