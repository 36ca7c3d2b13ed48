/*
 * Shows the player's equipped items with their durability and totals a gold repair cost for the
 * items picked. On Awake it gets the equipment-extras model, registers this object under the
 * ReceiveDurable and RepairSuccess names, and asks for all equipped durability while a loading
 * indicator and a polling coroutine run. ReceiveDurable stores the reply in m_list and builds one
 * row per item from a hidden sample, adding every item to fix_list. Choose then adds or removes
 * entries as checkboxes change, and ShowGold reprices the list. TryFix and SureFix send fix_list
 * to the NPC shop model as a repair request, and RepairSuccess reports the result.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using UnityEngine;
using FallenTitan;

public class Show_FixeEquipedList : MonoBehaviour
{
#region 变量
    private List<GM_Singles> m_list; //所有装备的list
    List<fix> fix_list; //保存修理相关的结构体
    EquipExtras_Model equipextramodel;
    /// <summary>
    /// _send and _receive together decide when WaitForDurable hides the loading indicator: it keeps
    /// polling only while a request is out and no reply has come.
    /// </summary>
    bool _send;
    bool _receive;
#endregion
#region  MonoBehavior
    void Start()
    {
    }

    void Update()
    {

    }

    void Awake()
    {
        _send = _receive = false;
        m_list = new List<GM_Singles>();
        fix_list = new List<fix>();
        // The handlers are registered before SendMsgOut runs, so they are in place before the
        // request goes out.
        equipextramodel = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras)) as EquipExtras_Model;
        equipextramodel.RegisterViewObject("ReceiveDurable", gameObject);
        equipextramodel.RegisterViewObject("RepairSuccess", gameObject);
        SendMsgOut();
    }
#endregion
    #region  显示
    public void ShowFixedEquipedList()
    {
        int maxdurable = 0;
        Transform panel_tf = gameObject.transform.Find("Panel");
        if (panel_tf == null)
        {
            Helper.LogError("Show_FixeEquipedList Error ! Panel_obj is NULL");
            return;
        }
        // Clears the rows from an earlier call; the sample is skipped by name so it survives to be
        // cloned below.
        var hidden_objects_array = panel_tf.GetComponentsInChildren<XShowForDestroy>();
        foreach (var hide in hidden_objects_array)
        {
            if (hide.gameObject.name != "sale sample")
                DestroyImmediate(hide.gameObject);
        }
        Transform sample_tf = panel_tf.transform.Find("sale sample");
        if (sample_tf == null)
        {
            Helper.LogError("Show_FixeEquipedList Error ! sample_obj is NULL");
            return;
        }
        // The sample is shown only while cloning and is hidden again after the loop, so only the
        // clones stay visible.
        sample_tf.gameObject.SetActive(true);
        Bag m_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        Local_Type_Object localtype = Local_Type_Object.getInstance();
        for (int i = 0; i < m_list.Count; i++)
        {
            GameObject sale_obj = UnityEngine.Object.Instantiate(sample_tf.gameObject) as GameObject;
            sale_obj.gameObject.SetActive(true);
            sale_obj.name = "sale " + i;
            sale_obj.transform.parent = sample_tf.transform.parent;
            // Rows stack downward 110 units apart: row 0 sits at the sample's y and row 2 at y -
            // 220.
            sale_obj.transform.localPosition = new Vector3(0, sample_tf.transform.localPosition.y - 110 * i, -1);
            sale_obj.transform.localScale = Vector3.one;
            UICheckbox box = sale_obj.transform.Find("Checkbox").GetComponent<UICheckbox>();
            if (box != null)
            {
                box.ControlPressed();
            }

            BagObject armor_bagObject = m_bag.getObjectByGMID(m_list[i].gmid);
            localItem active_localItem;
            // If the lookup or the read fails, maxdurable keeps the previous row's value, or 0 for
            // the first row.
            LocalConifg.getInstance().getLocalItem("type_equip", armor_bagObject.ObjetType, out active_localItem);
            //读取最大耐久度
            if (active_localItem != null && active_localItem.read())
            {
                maxdurable = active_localItem.getByColumnName("maxdurability", 0);
            }
            if (active_localItem != null)
                active_localItem.close();

            Type_Object type_obj = localtype.GetObj(armor_bagObject.ObjetType);
            ShowSingleFix single_fix = sale_obj.GetComponent<ShowSingleFix>();
            fix onefix = new fix();
            onefix.typeid = (uint)m_list[i].equipId;
            onefix.now_durable = m_list[i].durability;
            onefix.max_durable = maxdurable;
            onefix.gmid = m_list[i].gmid;
            // The Contains check keeps repeated calls from adding an equal entry twice.
            if (!fix_list.Contains(onefix))
            {
                fix_list.Add(onefix);
            }
            single_fix.Showcompent(type_obj, armor_bagObject, m_list[i].durability, maxdurable);
        }
        sample_tf.gameObject.SetActive(false);
        // The cost is computed over all of fix_list, which now holds every listed item.
        ShowGold();
    }
    #endregion
    #region 发协议
    private void SendMsgOut()
    {
        // _receive is cleared before the request so that an earlier reply does not end this wait
        // at once.
        _receive = false;
        equipextramodel.notifyfunction("RequestAllEquipedDurable", null);
        _send = true;
        // The loading indicator is centred at a quarter of the screen width and half the height.
        Vector2 center_pos = new Vector2(Screen.width / 4, Screen.height / 2);
        Wait.showLoad("send",null, false, center_pos, false,null);
        StartCoroutine(WaitForDurable());
    }
    
    /// <summary>
    /// Checks every 0.2 s, up to 100 times (about 20 s). Once a reply sets _receive, or _send is
    /// false, it hides the "send" indicator and ends.
    /// </summary>
    IEnumerator WaitForDurable()
    {
        int i = 0;
        while(i<100)
        {
            if(_send==true &&_receive==false)
            {
                yield return new WaitForSeconds( 0.2f);
            }
            else
            {
                Wait.stopWait("send");
                yield break;
            }
            i++;
        }
        yield break;
    }
    #endregion
    #region 界面交互
    private void ReceiveDurable(GM_SingleList singlelist)
    {
        Wait.stopWait("send");
        // An empty reply shows a prompt and closes the window, and no rows are built.
        if (singlelist.singles.Count == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag stable 7"));
            CloseWindow();
            return;
        }
        m_list = singlelist.singles;
        // Setting _receive ends WaitForDurable at its next check.
        _receive = true;
        ShowFixedEquipedList();
    }
    private void Choose(GameObject btn_obj)
    {
        string audioPath = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(audioPath));
        UICheckbox btn = btn_obj.GetComponent<UICheckbox>();
        // The checkbox's parent is the row clone that holds ShowSingleFix.
        ShowSingleFix single_fix = btn_obj.transform.parent.GetComponent<ShowSingleFix>();
        fix onefix = new fix();
        //当选择点击
        if (!btn.isChecked)
        {
            // Unchecked: find the entry whose gmid matches this row. If several match, the last
            // one wins.
            for (int i = 0; i < fix_list.Count; i++)
            {
                if (fix_list[i].gmid == single_fix.getgmid)
                {
                    onefix = fix_list[i];
                }
            }
            // If no entry has the matching gmid, onefix stays a default value, Contains finds
            // nothing and the list is left as it was.
            if (fix_list.Contains(onefix))
            {
                fix_list.Remove(onefix);
            }
        }
        //当选择中
        else
        {
            // Checked: rebuild the entry from the row's values. If Contains finds an equal entry,
            // the method returns early and ShowGold is skipped.
            onefix.typeid = single_fix.gettypeid;
            onefix.now_durable = single_fix.getnowdurable;
            onefix.max_durable = single_fix.getmaxdurable;
            onefix.gmid = single_fix.getgmid;
            if (fix_list.Contains(onefix))
            {
                return;
            }
            else
            {
                fix_list.Add(onefix);
                Helper.Log(fix_list.Count + "couht");
            }
        }
        ShowGold();
    }
    private int ShowGold()
    {
        int price = 0;
        // If the money label is missing, this logs an error and returns 0 without reading
        // fix_list.
        Transform money_tf = gameObject.transform.Find("Panel button/Label money");
        if (money_tf == null)
        {
            Helper.LogError("Show_FixEquipedList Error ! money_obj is null");
            return 0;
        }
        UILabel label = money_tf.GetComponent<UILabel>();
        if (fix_list == null)
        {
            label.text = "0";
            return 0;
        }
        Local_Type_Object localtype = Local_Type_Object.getInstance();
        for (int i = 0; i < fix_list.Count; i++)
        {
            // Items with no Type_Object entry add nothing to the price.
            Type_Object type = localtype.GetObj(fix_list[i].typeid);
            if (type != null)
            {
                // Cost grows with the wear. For example, max 100, now 40, buy 500 and sell 100
                // gives (400 * 0.6) = 240. A max_durable of 0 adds no cost.
                float durable_multiple = fix_list[i].max_durable > 0 ? ((float)(fix_list[i].max_durable - fix_list[i].now_durable) / (float)fix_list[i].max_durable) : 0f;
                // Convert.ToInt32 rounds each item to the nearest whole number, with ties going to
                // even, before adding it. So 240.5 becomes 240 and 241.5 becomes 242.
                price += System.Convert.ToInt32((type.m_buygold - type.m_sellgold) * durable_multiple);
            }
        }
        label.text = price.ToString();
        return price;
    }
    private void TryFix()
    {
        // Sends the current durability, not the max, for each selected item, with its type id and
        // gmid, under the local role id.
        GM_SingleList list = new GM_SingleList();
        list.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        Helper.Log(fix_list.Count);
        for (int i = 0; i < fix_list.Count; i++)
        {
            GM_Singles onelist = new GM_Singles();
            onelist.durability = fix_list[i].now_durable;
            onelist.equipId = (int)fix_list[i].typeid;
            onelist.gmid = fix_list[i].gmid;
            list.singles.Add(onelist);
        }
        // If the NPC shop model is not found, nothing is sent.
        BaseModel model_npcshop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (model_npcshop != null)
        {
            model_npcshop.notifyfunction("RequestRepairEnsureSingleEquip", list);
        }
    }
    private void SureFix(GTWindow wind)
    {
        // Builds the same request as TryFix; the window argument is not read.
        PBMessage.GM_SingleList list = new PBMessage.GM_SingleList();
        list.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        for (int i = 0; i < fix_list.Count; i++)
        {
            PBMessage.GM_Singles onelist = new PBMessage.GM_Singles();
            onelist.durability = fix_list[i].now_durable;
            onelist.equipId = (int)fix_list[i].typeid;
            onelist.gmid = fix_list[i].gmid;
            list.singles.Add(onelist);
        }
        BaseModel model_npcshop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (model_npcshop != null)
        {
            model_npcshop.notifyfunction("RequestRepairEnsureSingleEquip", list);
        }
    }
    public void CloseWindow()
    {
        string audioPath = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(audioPath));
        // Closes the nearest GTWindow above this object. If there is none, only the sound plays.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
    private void RepairSuccess(int result)
    {
        // 0 means success. Any other result picks the localized text keyed "no repaire " plus the
        // code, for example "no repaire 3".
        if (result == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag stable 10"));
            CloseWindow();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no repaire " + result));
        }
    }
    #endregion
}
