/*
 * Drives the union prayer dialog. On start it localizes the title, registers this object with the
 * union model for two notifications and asks the model for the prayer base info. NotifyPrayInfo
 * stores the returned bless list and redraws the item slots and the record list. NotifyMyPrayData
 * applies one completed prayer to that stored list in place, updating the matching slot's counters
 * and putting its log line first. A pray click maps the slot name to a position, looks up that
 * position's bless id in the stored list and sends it through the model, so nothing is drawn or
 * sent before the first NotifyPrayInfo.
 */
using UnityEngine;
using FallenTitan;
using System.Text;
using ZalveFen;

public class UI_event_UnionPray : MonoBehaviour
{
    /// <summary>
    /// Last list received from the model. NotifyMyPrayData changes it in place, so later redraws
    /// show the prayers already counted.
    /// </summary>
    private PBMessage.GM_BlessListReturn m_BlessList;
    private string Tran_RightPath = "Camera/Anchor/Panel/Right";
    private Transform Tran_Right;
    private UnionsModel m_model;
    /// <summary>
    /// Scratch builder shared by every path and label below, refilled through
    /// Utility.InitStringBuilder before each read.
    /// </summary>
    private StringBuilder builder;
    private string prayStr;
    private string remainStr;
	// Use this for initialization
	void Start () 
    {
        prayStr = Localization.Localize("union pray title");
        remainStr = Localization.Localize("union pray remain");
        
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor/PanelBg/Title", prayStr);

        Initdata();
	}

    void OnDestroy()
    {
        if (m_model != null)
        {
           // Undoes the two registrations made in Initdata.
           m_model.UngisterViewObject(gameObject); 
        }
    }

    private void Initdata()
    {
        m_model = (UnionsModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (m_model != null)
        {
            // The registered names match the private handlers NotifyPrayInfo and NotifyMyPrayData
            // below, which nothing in this class calls directly.
            m_model.RegisterViewObject("NotifyPrayInfo", gameObject);
            m_model.RegisterViewObject("NotifyMyPrayData", gameObject);
            // The request goes out after registration so its reply can reach this object.
            // Tran_Right is found only after this call, which is why SetPrayType looks it up again
            // if it is still null.
            m_model.notifyfunction("SendPrayBaseInfoRequest", null);
        }

        Tran_Right = transform.Find(Tran_RightPath);
    }

    public static void OpenWindow()
    {
        GTScene scene = FTSceneManager.GetManager().getMainScene();
        // Static entry point that opens the prayer prefab as a dialog on the main scene, using the
        // FTWindowUnionPray window type.
        GTWindowManager.OpenWindow(scene, "ui/scene_union/pray", GTWindow.WindowLayer.Dialog, typeof(FTWindowUnionPray));
    }

    private void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    private void NotifyMyPrayData(PBMessage.GM_BlessOperReturn data)
    {
        // Needs both the prayer result and an earlier bless list, so a result that arrives before
        // NotifyPrayInfo is dropped.
        if (data == null || m_BlessList == null)
        {
            return;
        }

        if (m_BlessList.m_datas != null)
        {
            int dataCount = m_BlessList.m_datas.Count;
            for (int i = 0; i < dataCount; ++i)
            {
                PBMessage.GM_BlessInfo blessInfo = m_BlessList.m_datas[i];
                if (blessInfo == null)
                {
                    continue;
                }
                if (blessInfo.m_blessid == data.m_blessid)
                {
                    // Only entries with a positive cap are counted. With m_mxcount 3 and
                    // m_hadbless 1, the count becomes 2 and the remaining label shows 1.
                    if (blessInfo.m_mxcount > 0)
                    {
                        blessInfo.m_hadbless += 1;
                        ShowRemainCount(blessInfo.m_postion, blessInfo.m_blessname, blessInfo.m_mxcount - blessInfo.m_hadbless);
                        Utility.InitStringBuilder(ref builder, "Camera/Anchor/Panel/Right/item", blessInfo.m_postion);
                        Transform itemTF = transform.Find(builder.ToString());
                        UpdateOnePrayCount(itemTF, blessInfo.m_hadbless, blessInfo.m_mxcount);
                    }
                    // Stops at the first entry with this bless id, whether or not that entry has a
                    // cap.
                    break;
                }
            }
        }

        // Passes true to SetPrayType after every handled prayer, the same value ShowPrayInfo uses
        // for state 0.
        SetPrayType(true);
        if (m_BlessList.m_logs != null)
        {
            int dataCount = m_BlessList.m_logs.Count;

            if (dataCount == 0)
            {
                m_BlessList.m_logs.Add(data.m_log);
            }
            else
            {
                // The newest log goes first and the list is cut to six. With six logs, the insert
                // makes seven and the oldest one, at the end, is removed.
                m_BlessList.m_logs.Insert(0, data.m_log);

                if (m_BlessList.m_logs.Count > 6)
                {
                    m_BlessList.m_logs.RemoveAt(m_BlessList.m_logs.Count - 1);
                }
            }

            ShowPrayRecord();
        }
    }

    private void NotifyPrayInfo(PBMessage.GM_BlessListReturn data)
    {
        m_BlessList = data;

        ShowPrayInfo();
        ShowPrayRecord();
    }

    private void ShowPrayInfo()
    {
        if (m_BlessList == null)
        {
            return;
        }

        // State 0 passes true to SetPrayType, and any other state passes false.
        if (m_BlessList.state == 0)
        {
            SetPrayType(true);
        }
        else
        {
            SetPrayType(false);
        }

        if (m_BlessList.m_datas != null)
        {
            int dataCount = m_BlessList.m_datas.Count;
            string goldCost = Localization.Localize("union pray goldcost");
            string diamondCost = Localization.Localize("union pray diamondcost");
            string numberStr = Localization.Localize("union pray 1");

            for (int i = 0; i < dataCount; ++i)
            {
                PBMessage.GM_BlessInfo blessInfo = m_BlessList.m_datas[i];
                if (blessInfo == null)
                {
                    continue;
                }

                // Builds this entry's slot path from m_postion, matching the item1 to item3 names
                // that Btn_PrayOnClicked reads back.
                Utility.InitStringBuilder(ref builder, "Camera/Anchor/Panel/Right/item", blessInfo.m_postion);
                Transform itemTF = transform.Find(builder.ToString());

                Helper.ChangeLabeText(itemTF, "Label2", string.Format(numberStr, blessInfo.m_blesscount));

                string moneyCostStr = null;
                // Cost type 1 uses the gold cost format, and any other value uses the diamond
                // format.
                if (blessInfo.m_costtype == 1)
                {
                    moneyCostStr = string.Format(goldCost, blessInfo.m_cost);
                }
                else
                {
                    moneyCostStr = string.Format(diamondCost, blessInfo.m_cost);
                }

                Helper.ChangeLabeText(itemTF, "Label3", moneyCostStr);
                // An entry with no positive cap shows the plain title on its button and gets no
                // remaining label.
                if (blessInfo.m_mxcount <= 0)
                {
                    Helper.ChangeLabeText(itemTF, "Btn_Pray/Label", prayStr);
                }
                else
                {
                    // Remaining is the cap minus the prayers made. It can be zero or negative, and
                    // ShowRemainCount shows those in red.
                    ShowRemainCount(blessInfo.m_postion, blessInfo.m_blessname, blessInfo.m_mxcount - blessInfo.m_hadbless);
                    UpdateOnePrayCount(itemTF, blessInfo.m_hadbless, blessInfo.m_mxcount);
                }
            }
        }
    }

    private void ShowRemainCount(int pos, string title, int remainCount)
    {
        Transform remainListTF = transform.Find("Camera/Anchor/Panel/Left/Remain");
        // Each position has its own label named by the position number. The label is created on
        // first use and reused afterwards.
        Transform thisLabelTF = remainListTF.Find(pos.ToString());
        if (thisLabelTF == null)
        {
            Transform cloneTF = remainListTF.Find("Label");
            // The child count is read before cloning. With only the template present the offset is
            // 0; with one earlier clone (two children) the new label sits 20 units lower.
            int labelCount = remainListTF.childCount;
            thisLabelTF = MathOperation.Clone(cloneTF, pos.ToString()).transform;
            thisLabelTF.localPosition += (labelCount - 1) * 20 * Vector3.down;
        }

        UILabel remainLabel = thisLabelTF.GetComponent<UILabel>();
        if (remainLabel != null)
        {
            Utility.InitStringBuilder(ref builder, title, "[-]");
            title = builder.ToString();


            string titleNumber = null;
            // Positive counts are wrapped in green and zero or negative ones in red, each closed
            // with the NGUI [-] tag that ends a color.
            if (remainCount > 0)
            {
                Utility.InitStringBuilder(ref builder, "[00FF00]", remainCount, "[-]");
            }
            else
            {
                Utility.InitStringBuilder(ref builder, "[FF0000]", remainCount, "[-]");
            }

            titleNumber = builder.ToString();
            // remainStr gets the closed title as argument 0 and the colored count as argument 1.
            remainLabel.text = string.Format(remainStr, title, titleNumber);
        }
    }

    private void UpdateOnePrayCount(Transform target, int remainNum, int maxNum)
    {
        // Slots that are missing or have no positive cap are left as they are.
        if (target == null || maxNum <= 0)
        {
            return;
        }

        // Shows the count in parentheses after the title, held at 0 or above. For example, 2 of 5
        // gives ( 2/5 ).
        Utility.InitStringBuilder(ref builder, prayStr, "[FFFFFF]( ", Mathf.Max(0, remainNum), "/", maxNum, " )");
        Helper.ChangeLabeText(target, "Btn_Pray/Label", builder.ToString());
    }

    private void ShowPrayRecord()
    {
        if (m_BlessList == null)
        {
            return;
        }

        // 显示当日祈祷记录.
        if (m_BlessList.m_logs != null)
        {
            int dataCount = m_BlessList.m_logs.Count;
            string cloneItemPath = "Camera/Anchor/Panel/Left/PrayRecord/record";
            // The template row. Each shown line is a sibling clone named record0, record1 and so
            // on.
            Transform cloneItem = transform.Find(cloneItemPath);

            if (cloneItem == null)
            {
                Helper.LogError("UI_event_UnionPray/ShowPrayRecord  cloneitem is null");
                return;
            }

            for (int i = 0; i < dataCount; ++i)
            {
                string log = m_BlessList.m_logs[i];
                if (log == null)
                {
                    // A null log is skipped but keeps its index, so the row name and position for
                    // that index stay unused.
                    continue;
                }

                // Rows are looked up by index under the template's parent, so a redraw reuses
                // existing clones instead of adding new ones.
                Transform trans = cloneItem.parent.Find("record" + i.ToString());
                // reused or clone
                if (trans == null)
                {
                    GameObject obj = (GameObject)Instantiate(cloneItem.gameObject);
                    trans = obj.transform;
                    trans.parent = cloneItem.parent;
                    trans.name = "record" + i.ToString();
                    trans.localScale = cloneItem.localScale;
                    // The clone is activated explicitly, whatever the template's active state.
                    trans.gameObject.SetActive(true);
                }

                // position
                trans.localPosition = new Vector3(-261, -77 - i * 38, -10);

                UILabel textLabel = trans.GetComponent<UILabel>();
                if (textLabel != null)
                {
                    textLabel.text = log;
                }
            }
        }
    }

    private void Btn_PrayOnClicked(GameObject item)
    {
       
        // The clicked button's parent slot name picks the position. Any other name sends nothing.
        switch (item.transform.parent.name)
        {
            case "item1":
                SendPrayRequest(1);
                break;
            case "item2":
                SendPrayRequest(2);
                break;
            case "item3":
                SendPrayRequest(3);
                break;
        }
    }

    private void SendPrayRequest(int type)
    {
        if (m_BlessList == null || m_BlessList.m_datas == null)
        {
            return;
        }

        // If no entry holds the clicked position, blessId stays 0 and 0 is sent.
        int blessId = 0;
        int dataCount = m_BlessList.m_datas.Count;
        for (int i = 0; i < dataCount; ++i)
        {
            PBMessage.GM_BlessInfo blessInfo = m_BlessList.m_datas[i];
            if (blessInfo == null)
            {
                continue;
            }

            if (type == blessInfo.m_postion)
            {
                blessId = blessInfo.m_blessid;
                break;
            }
        }

        if (m_model != null)
        {
            m_model.notifyfunction("SendPrayRequest", blessId);
        }
    }

    private void SetPrayType(bool isGray)
    {
        // Initdata sets this field only after requesting data, so a reply handled before then
        // finds it still null and looks it up here.
        if (Tran_Right == null)
        {
            Tran_Right = transform.Find(Tran_RightPath);
        }

        if (Tran_Right != null)
        {
            int nChild = Tran_Right.childCount;
            for (int i = 0; i < nChild; i++)
            {
                Transform child = Tran_Right.GetChild(i);
                if (child == null)
                {
                    continue;
                }
                // Applies the flag to the pray button background of every child slot under the
                // right panel.
                FallenTitan.FTFunctionClass.ChangeSpriteColor(child, "Btn_Pray/Background", isGray);
            }
        }
    }
}
