/*
 * Shows and tracks one limited-duty challenge in a normal dungeon, based on a GMTask, and records
 * the player's stats into m_result for the finish evaluation. The constructor seeds m_result.fbid
 * from BattleBase and starts loadObj as a coroutine. loadObj picks the duty type from the task
 * limits and instantiates the "limited duty" prefab under parent. It then sets the icon and the
 * goal label and subscribes to the ClientEvent event for that type. The event handlers update the
 * counter, switch the label text once the threshold is passed, and write the matching rank field
 * of m_result. destory unsubscribes all three events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class Limited_dutyForNormalFb
{
    /// <summary>
    /// Threshold taken from the task field that chose the duty type. For Limited it is the time
    /// limit passed to ChangeTime and Test.
    /// </summary>
    private UInt32 m_neednum;
    private GameObject m_Object;
    public PBMessage.GMTask m_task;
    private Transform find_num;
    private ImageNum m_imagenum;
    private UILabel label;
    /// <summary>
    /// Number of BeAttack events received for the local player.
    /// </summary>
    private Int32 Be_Attacked;
    /// <summary>
    /// Running total of HP lost, built by adding up the negative damage values from HpChange
    /// events.
    /// </summary>
    private Int32 BloodDecrease;
    private DutyType m_type;
    /// <summary>
    /// Highest combo seen so far, which is what comborank receives.
    /// </summary>
    private Int32 M_Max_combo;
    public PBMessage.GM_FBFinishResult m_result;                             // 计算评价等级
    public Test testtime;
    public Limited_dutyForNormalFb(GameObject parent, PBMessage.GMTask task)
    {
        m_task = new PBMessage.GMTask();
        m_task = task;
        m_result = new PBMessage.GM_FBFinishResult();
        // Requires BattleBase.singleton() to exist when the object is constructed.
        m_result.fbid = (UInt32)BattleBase.singleton().fbId;
        // This class is not a MonoBehaviour, so the coroutine runs on FTSceneManager instead.
        FTSceneManager.GetManager().StartCoroutine(loadObj(parent, task));
    }
    private string Time_value = string.Empty;
    System.Collections.IEnumerator loadObj(GameObject parent, PBMessage.GMTask task)
    {
        Helper.Log(task.m_HurtLimit + "   task.m_HurtLimit" + task.m_ComboTimeLimit + "   task.m_ComboTimeLimit " + task.m_BeAttackLimit + " task.m_BeAttackLimit" + task.m_TimeLimitStart+" task.m_TimeLimitStart ");
        // When several limits are positive, the first one in this order wins: hurt, combo,
        // be-attacked, time. For example, a hurt limit of 500 with a combo limit of 30 gives Blood
        // with 500. If all four are 0, the coroutine logs an error and stops without creating any
        // UI.
        if (task.m_HurtLimit > 0)
        {
            m_type = DutyType.Blood;
            m_neednum = task.m_HurtLimit;
        }
        else if (task.m_ComboTimeLimit > 0)
        {
            m_type = DutyType.Combo;
            m_neednum = task.m_ComboTimeLimit;
        }
        else if (task.m_BeAttackLimit > 0)
        {
            m_type = DutyType.Attacked;
            m_neednum = task.m_BeAttackLimit;
        }
        else if (task.m_TimeLimitStart > 0)
        {
            m_type = DutyType.Limited;
            m_neednum = task.m_TimeLimitStart;
            // The time text is preformatted here and later passed to Test together with the raw
            // limit.
            Time_value = FTFunctionClass.ChangeTime((int)m_neednum);
        }
        else
        {
            Helper.LogError("LimitedDuty Error !");
            yield break;
        }
        GameObject obj = Resources.Load("ui/scene_fb_battle/" + "limited duty") as GameObject;
        if (obj == null)
        {
            Helper.LogError("limited duty error!limited duty.prefab not exists");
            yield break;
        }
        m_Object = UnityEngine.Object.Instantiate(obj) as GameObject;
        m_Object.name = "limited duty";
        m_Object.transform.parent = parent.transform;
        testtime = m_Object.transform.Find("Time").GetComponent<Test>();
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.transform.localPosition = new Vector3(300, -40, 0);

        // Copies the parent's layer onto the new object and all of its children.
        ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
        Transform show_obj = m_Object.transform.Find("Sprite blood");
        if (show_obj == null)
        {
            Helper.LogError("Can't find gameobject.Limited_dutyForNormalFb error");
            yield break;
        }
        UISprite showsprite = show_obj.GetComponent<UISprite>(); ;
        string spritename = string.Empty;
        string label_content = string.Empty;
        Transform find_label = m_Object.transform.FindChild("Label goal");
        find_num = m_Object.transform.Find("nownum");
        m_imagenum = find_num.GetComponent<ImageNum>();
        // The counter stays hidden until the first matching event for the local player arrives.
        find_num.gameObject.SetActive(false);
        Transform find_time = m_Object.transform.Find("Time");
        switch (m_type)
        {
            case DutyType.Attack_Monster:
                if (find_label.gameObject.activeSelf == true)
                {
                    find_label.gameObject.SetActive(false);
                }
                Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
                break;
            case DutyType.Find_Goods:
                if (find_label.gameObject.activeSelf == true)
                {
                    find_label.gameObject.SetActive(false);
                }
                Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
                break;
            case DutyType.Combo:
                //combo情况
                spritename = "combo";
                if (find_label.gameObject.activeSelf == false)
                {
                    find_label.gameObject.SetActive(true);
                }
                // The goal text is a localized prefix, then the threshold, then a closing
                // parenthesis.
                label_content = Localization.Localize("limited duty -1") + m_neednum.ToString() + ")";
                find_time.gameObject.SetActive(false);
                ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, UpdateCombo);
                break;
            case DutyType.Attacked:
                spritename = "attacked";
                if (find_label.gameObject.activeSelf == false)
                {
                    find_label.gameObject.SetActive(true);
                }
                find_time.gameObject.SetActive(false);
                label_content = Localization.Localize("limited duty -1") + Localization.Localize("limited duty 0") + m_neednum.ToString() + Localization.Localize("limited duty 1");
                ClientEvent.singleton().registerEvent(EventId.BeAttack, UpdateAttacked);
                break;
            case DutyType.Blood:
                //blood
                spritename = "blood";
                if (find_label.gameObject.activeSelf == false)
                {
                    find_label.gameObject.SetActive(true);
                }
                find_time.gameObject.SetActive(false);
                label_content = Localization.Localize("limited duty -1") + Localization.Localize("limited duty 0") + m_neednum.ToString() + ")";
                // Blood routes HpChange to UpdateAttacked. That handler uses m_type to tell HP
                // loss apart from hit counting.
                ClientEvent.singleton().registerEvent(EventId.HpChange, UpdateAttacked);
                break;
            case DutyType.Limited:
                spritename = "duty";
                if (find_label.gameObject.activeSelf == false)
                {
                    find_label.gameObject.SetActive(true);
                }
                label_content = Localization.Localize("limited duty 4");
                find_time.gameObject.SetActive(true);
                // ShowFailedLimited is handed to the Test timer as its callback, and the formatted
                // time and the raw limit start its display.
                testtime.RegisterLimited(ShowFailedLimited);
                testtime.SetTimeString(Time_value, (int)m_neednum);
                break;
            case DutyType.Score:
                //score 
                if (find_label.gameObject.activeSelf == true)
                {
                    find_label.gameObject.SetActive(false);
                }
                Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
                break;
            default:
                break;
        }
        // spritename stays empty for any type that sets no icon.
        showsprite.spriteName = spritename;
        showsprite.MakePixelPerfect();
        label = find_label.GetComponent<UILabel>();
        label.text = label_content;
    }
    enum DutyType : int
    {
        Attack_Monster = 0,
        Find_Goods = 1,
        Combo = 2,
        Attacked = 3,
        Blood = 4,
        Limited = 5,
        Score = 6,
    }
    private void UpdateCombo(EventId eve, EventBase eveData)
    {
        // Events for other characters are ignored.
        if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            find_num.gameObject.SetActive(true);
            CharacterIntEvent ecd = (CharacterIntEvent)eveData;
            int combo = ecd.i;
            m_imagenum.setNum(combo);
            if (combo > M_Max_combo)
            {
                M_Max_combo = combo;
            }
            // The comparison is strictly greater than. With a threshold of 30, a combo of 30
            // leaves the label as it is, while 31 switches it to "limited duty 3". Nothing
            // switches it back afterwards.
            if (combo > m_neednum)
            {
                label.text = Localization.Localize("limited duty 3");
            }
            // Records the best combo, not the current one, so a broken combo does not lower the
            // rank.
            m_result.comborank =(UInt32)M_Max_combo;
        }
    }
    private void UpdateAttacked(EventId eve, EventBase eveData)
    {
        if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            find_num.gameObject.SetActive(true);
            DamageEvent ecd = (DamageEvent)eveData;
            if (m_type == DutyType.Blood)
            {
                // Only negative damage counts as HP loss, and subtracting it adds to the total.
                // For example, a total of 0 and damage of -120 gives 120.
                if (ecd.damage < 0)
                {
                    BloodDecrease = BloodDecrease - ecd.damage;
                    m_imagenum.setNum(BloodDecrease);
                    if (BloodDecrease > m_neednum)
                    {
                        label.text = Localization.Localize("limited duty 2");
                    }
                    m_result.hurtrank = (UInt32)BloodDecrease;
                }
            }
            else
            {
                // Each BeAttack event for the local player counts as exactly one hit, whatever its
                // damage.
                Be_Attacked++;
                m_imagenum.setNum(Be_Attacked);
                if (Be_Attacked > m_neednum)
                {
                    label.text = Localization.Localize("limited duty 2");
                }
                m_result.beattackrank = (UInt32)Be_Attacked;
            }
        }
    }
    private void ShowFailedLimited()
    {
        label.text = Localization.Localize("limited duty 2");
    }
   

    /// <summary>
    /// Removes all three subscriptions whatever the duty type is. UpdateAttacked is registered
    /// under two event ids.
    /// </summary>
    protected void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, UpdateCombo);
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, UpdateAttacked);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, UpdateAttacked);
    }
}
