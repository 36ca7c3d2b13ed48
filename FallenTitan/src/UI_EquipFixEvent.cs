/*
 * Drives the NPC shop panel for repairing single items of equipment. Start finds the list widgets,
 * registers with the NPC shop model and asks it for an update. UpdateFixEquipData stores the
 * durability records by index and clones a hidden "item" template into rows named "item0", "item1"
 * and so on. Row clicks, checkbox changes and select-all adjust a running cost through
 * CalculateNeedManey. Confirming builds a repair request from the ticked rows, opens the
 * durability window and closes this panel; OnDestroy unregisters from the model.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using System;

/// <summary>
/// 装备修理
/// </summary>
public class UI_EquipFixEvent : MonoBehaviour
{

	/// <summary>
	/// One repair row: item type ID, instance ID, current durability and the quoted repair cost.
	/// </summary>
	private class FixEquipInfo
	{                 //物品数据结构
		public int typeid;
		public long gmid;
		public int durability;
        public int costmoney;
	}

    private GameObject m_ItemList = null;
    private GameObject m_BG = null;
    private UILabel m_needmaney = null;
    /// <summary>
    /// Running total shown in the money label; rebuilding the rows resets it.
    /// </summary>
    private int AllNeedsManey = 0;
    /// <summary>
    /// current_dur, max_dur and equiplist are filled when repair is confirmed and passed to the
    /// durability window in RepaireCallback.
    /// </summary>
    private int current_dur = 0;
    private int max_dur = 0;
    private List<uint> equiplist = new List<uint>();
    /// <summary>
    /// Static, so other code can read the last confirmed request through GetSingleList after this
    /// panel closes.
    /// </summary>
    private static GM_SingleList singlelist;
	private BaseModel NpcModel = null;
    public static GM_SingleList GetSingleList { get { return singlelist; } }//获取修理信息

	private List<GameObject> m_manager = new List<GameObject>();
	/// <summary>
	/// Keyed by the record's position in the received list, which is also the number in that row's
	/// name, so a row name leads back to its data.
	/// </summary>
	private Dictionary<int, FixEquipInfo> m_FixEquipList = new Dictionary<int, FixEquipInfo>();

	void Start()
	{
        InitLocaldata();
        NpcModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (NpcModel != null)
        {
            // The key matches the UpdateFixEquipData method below, which takes the list of
            // durability records.
            NpcModel.RegisterViewObject("UpdateFixEquipData", this.gameObject);
            NpcModel.notifyfunction("updatesinglelistinfo", null);
        }
	}

	void Update()
    { 
 
    }
	void InitLocaldata()
	{
        m_ItemList = transform.Find("DragPanel/ItemList").gameObject;
        m_BG = transform.Find("DragPanel/ItemList/BG").gameObject;
        m_needmaney = transform.Find("money").GetComponent<UILabel>();
        //需要花费
        UILabel labelneed = transform.Find("Label").GetComponent<UILabel>();
        labelneed.text = Localization.Localize("npc_shop_fix 0");
	}
	#region  //装备数据加载显示
	void UpdateFixEquipData(List<GM_Durability> date)
	{
        // Clearing first makes a refresh replace the old records; Dictionary.Add would throw on a
        // reused index otherwise.
        m_FixEquipList.Clear();
		for (int i = 0; i < date.Count; ++i )
		{
			FixEquipInfo item = new FixEquipInfo();
			item.typeid = date[i].equipId;
            item.gmid = date[i].gmid;
			item.durability = date[i].currentDurability;
            item.costmoney = date[i].repairSpend;
			m_FixEquipList.Add(i, item);
		}
		UpdateFixEquipInfo();
	}

	  void UpdateFixEquipInfo()
	{ 
		// Old rows are destroyed at once rather than at frame end, so the later lookups by "item"
		// + i find only the new rows and not old ones with the same names.
		if(m_manager!=null)
		{
			for(int j=0;j<m_manager.Count;++j)
			{
				GameObject.DestroyImmediate(m_manager[j]);
			}
			m_manager.Clear();
		}
        // The total restarts at 0 and each built row then adds its cost, so after a rebuild it is
        // the sum of all rows; costs of 120 and 80 show 200.
        AllNeedsManey = 0;
        m_needmaney.text = AllNeedsManey.ToString();
        // Hidden template row; if it is missing, no rows are built and the total stays 0.
        Transform src = m_ItemList.transform.Find("item");
		if (src == null)
		{
			return;
		}  
        for(int i=0;i<m_FixEquipList.Count;++i)
		{
            FixEquipInfo Info;
            if (m_FixEquipList.TryGetValue(i, out Info))
            {
                GameObject newItem = GameObject.Instantiate(src.gameObject) as GameObject;
                m_manager.Add(newItem);

                newItem.transform.parent = m_ItemList.transform;
                newItem.transform.localScale = Vector3.one;
                // Row i sits at y = -100 * i, so item0 is at 0 and item2 is at -200.
                newItem.transform.localPosition = new Vector3(0,i * -100, -1);
                // FixEquipChoose, FixEquipOnclicked and the select and confirm loops read this
                // "item" + index name back to find the record.
                newItem.name = "item" + i;
               Type_Object obj=Local_Type_Object.getInstance().GetObj((uint)Info.typeid);

                // m_color picks both the name's colour tag and the frame sprite "kuang-N"; 0 and 1
                // both give white, and values outside 0 to 5 leave the name untagged.
                int index = obj.m_color;
                string color = string.Empty;
                switch (index)
                {
                    case 0:
                        color = "[FFFFFF]";
                        break;
                    case 1:
                        color = "[FFFFFF]";
                        break;
                    case 2:
                        color = "[00F0FF]";
                        break;
                    case 3:
                        color = "[C832FF]";
                        break;
                    case 4:
                        color = "[FF57AE]";
                        break;
                    case 5:
                        color = "[EF7139]";
                        break;
                }
                // 设置装备框颜色
                UISprite item_bg = newItem.transform.Find("BG/color").GetComponent<UISprite>();
                item_bg.spriteName = "kuang-" + index;

                UILabel itemName=newItem.transform.Find("name").GetComponent<UILabel>();
                itemName.text = color + obj.m_name;
                itemName = newItem.transform.Find("level").GetComponent<UILabel>();
                itemName.text = obj.m_usedlevel.ToString();

                string texturepath = "icon/" + obj.m_objecticon;
                UITexture itemTexture = newItem.transform.Find("icon").GetComponent<UITexture>();
               itemTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(texturepath);
               // Profession and maximum durability come from the local type_equip table, not from
               // the received record.
               ReadEquipTableById(Info.typeid,newItem,Info);

               CalculateNeedManey(true, Info.costmoney);
               newItem.SetActive(true);
            }
		}
        m_BG.SetActive(true);
	}

     /// <summary>
     /// Reads this type's row from the local game.db. It fills the job label with the localized
     /// profession and the durability label as "current/max", so 35 against a maximum of 100 shows
     /// "35/100". If the database won't open or no row matches, both labels keep the template's
     /// text.
     /// </summary>
     void ReadEquipTableById(int id,GameObject obj,FixEquipInfo equipinfo)
    {
        LocalConifg tlocal = LocalConifg.getInstance();
        if (!tlocal.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        string sqlstring = "select * from type_equip where id = " + id;

        localItem lh;
        if (tlocal.getLocalItem(sqlstring, out lh))
        {
            if (lh.read())
            {
                // -1 and 0 are the fallbacks when a column is absent.
                int type = lh.getByColumnName("profession", -1);
                int maxdurability = lh.getByColumnName("maxdurability", 0);
                //职业
                UILabel itemName = obj.transform.Find("job").GetComponent<UILabel>();
                itemName.text = Localization.Localize("professional " + type);
                //耐久度
                itemName = obj.transform.Find("naijiudu").GetComponent<UILabel>();
                itemName.text = equipinfo.durability.ToString() + "/" + maxdurability.ToString();

                lh.close();
            }
        }
    }
     //获取装备最大耐久度通过类型ID查询
    int GetMaxDurabilityById(int id)
    {
        // Returns 0 when the database won't open or the ID has no row, so such items add nothing
        // to max_dur.
        int maxdurability = 0;
        LocalConifg tlocal = LocalConifg.getInstance();
        if (!tlocal.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return maxdurability;
        }
        string sqlstring = "select * from type_equip where id = " + id;

        localItem lh;
        if (tlocal.getLocalItem(sqlstring, out lh))
        {
            if (lh.read())
            {
                maxdurability = lh.getByColumnName("maxdurability", 0);
                lh.close();
            }
        }
        return maxdurability;
    }
	#endregion

	void FixEquipChoose(GameObject obj)
	{
        // Checked adds the row's cost and unchecked subtracts it.
        bool chooseflag = obj.GetComponent<UICheckbox>().isChecked;
		int cardinfo = -1;
		try
		{
            // The text after the four-letter "item" prefix is the row index, so "item7" gives 7; a
            // name that won't parse is logged, leaves -1 and ends the method.
            cardinfo = System.Convert.ToInt32(obj.transform.parent.name.Substring(4));  //格式是"item0~item19"  
		}
		catch (System.Exception e)
		{
			Helper.Log("error:" + e.ToString());
		}
		if (cardinfo == -1)
		{
			return;
		}
        FixEquipInfo item;
		bool flag = m_FixEquipList.TryGetValue(cardinfo, out item);
		if (flag)
		{
            CalculateNeedManey(chooseflag, item.costmoney);
		}
	}
	/// <summary>
    /// 全选和全不选
	/// </summary>
	/// <param name="flag"></param>
	void CheckBox_ChooseAll(bool flag)
	{
		// ItemList also holds the template and BG, so rows number childCount - 2, and fewer than 3
		// children means there are no rows.
		if (m_ItemList == null || m_ItemList.transform.childCount < 3)
		{
			return;
		}
		for (int i = 0; i < m_ItemList.transform.childCount - 2; ++i)
		{
            Transform itemTrans = m_ItemList.transform.Find("item" + i);
            GameObject item = itemTrans != null ? itemTrans.gameObject : null;
			if (item == null)
			{
				continue;
			}
            if (item.name == "item" + i)
			{
				bool bcheck = item.GetComponentInChildren<UICheckbox>().isChecked;
				// Only rows whose state really changes adjust the total, so selecting all twice
				// doesn't add the costs twice.
				if ((flag && !bcheck) || (!flag && bcheck))
				{
					item.GetComponentInChildren<UICheckbox>().isChecked = flag;
					FixEquipInfo items;
					bool isexist = m_FixEquipList.TryGetValue(i, out items);
					if (isexist)
					{
                        CalculateNeedManey(flag, items.costmoney);
					}
				}
			}
		}
	}

    void FixEquipOnclicked(GameObject item)
	{
		// Plays the click sound, flips the row's checkbox by hand, adjusts the total by the new
		// state, then springs BG to the clicked row's position.
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        bool bcheck = item.GetComponentInChildren<UICheckbox>().isChecked;

        if (bcheck)
        {
            item.GetComponentInChildren<UICheckbox>().isChecked = false;
            bcheck = false;
        }
        else 
        {
            item.GetComponentInChildren<UICheckbox>().isChecked = true;
            bcheck = true;
        }
        int cardinfo = -1;
        try
        {
            // Here the clicked object itself carries the "itemN" name, whereas FixEquipChoose
            // reads the checkbox's parent.
            cardinfo = System.Convert.ToInt32(item.name.Substring(4));  //格式是"item0~item19"  
        }
        catch (System.Exception e)
        {
            Helper.Log("error" + e.ToString());
        }
        if (cardinfo == -1)
        {
            return;
        }

        FixEquipInfo equipitem;
        bool flag = m_FixEquipList.TryGetValue(cardinfo, out equipitem);
        if (flag)
        {
            CalculateNeedManey(bcheck,equipitem.costmoney);
        }

        SpringPosition sp = m_BG.GetComponent<SpringPosition>();
        sp.target = item.transform.localPosition;
        sp.enabled = true;
	}
    //计算合计钱数
    void CalculateNeedManey(bool fun, int cost)
    {
        // Subtraction is skipped when the total is already 0, and a negative result is clamped to
        // 0; a total of 50 minus a cost of 80 shows 0.
        if (fun)
        {
            AllNeedsManey += cost;
        }
        else
        {
            if (AllNeedsManey != 0)
            {
                AllNeedsManey -= cost;
            }
        }
        if (AllNeedsManey < 0)
        {
            AllNeedsManey = 0;
        }
        m_needmaney.text = AllNeedsManey.ToString();
    }
    //确认修理
    void Btn_SureFixEquipOnClicked()
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Each confirm builds a new request for the static field. Only ticked rows with a stored
        // record are added, each with its type ID, instance ID and current durability.
        singlelist = new GM_SingleList();
        singlelist.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        for (int i = 0; i < m_ItemList.transform.childCount - 2; ++i)
        {
            Transform itemTrans = m_ItemList.transform.Find("item" + i);
            GameObject item = itemTrans != null ? itemTrans.gameObject : null;
            if (item == null)
            {
                continue;
            }
            if (item.name == "item" + i)
            {
                bool bcheck = item.GetComponentInChildren<UICheckbox>().isChecked;
                if (bcheck)
                {
                    FixEquipInfo items;
                    bool isexist = m_FixEquipList.TryGetValue(i, out items);
                    if (isexist)
                    {
                        GM_Singles single = new GM_Singles();
                        single.equipId = items.typeid;
                        single.gmid = items.gmid;
                        single.durability = items.durability;
                        singlelist.singles.Add(single);
                    }
                }
            }
        }
        if (singlelist != null)
        {
            for (var i = 0; i < singlelist.singles.Count; i++)
            {
                // Each selected item adds its current durability and its maximum from game.db to
                // the sums; items at 30/100 and 50/80 add 80 to current_dur and 180 to max_dur.
                uint id = (uint)singlelist.singles[i].equipId;
                current_dur += singlelist.singles[i].durability;
                int dura = GetMaxDurabilityById((int)id);
                max_dur += dura;
                equiplist.Add(id);
            }
            // With at least one item, the durability window opens and this panel closes; with
            // none, a localized prompt appears instead.
            if (singlelist.singles.Count != 0)//不为空时才弹出确认对话框
            {                   
                    OpenFixUI();
                    CloseFixPanel();
            }
            else//该情况是选择了框，但没有选项时弹框提示
            {
                string content = Localization.Localize("npc_shop_fix_notchoose");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            }
        }  
    }
    /// <summary>
    /// 打开装备耐久度的UI
    /// </summary>
    void OpenFixUI()
    {
        GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        // Opens the Durable prefab on the dialog layer of the current scene, with RepaireCallback
        // as the open callback.
        GTWindowManager.OpenWindow(curScene, "ui/scene_role_info/Durable", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow),new GTWindowManager.OpenWindowCallback(RepaireCallback));
    }
    /// <summary>
    /// 弹框后回调
    /// </summary>
    /// <param name="win"></param>
    void RepaireCallback(GTWindow win)
    {
        // Passes the collected IDs, the durability sums and the current total cost to the
        // durability window as a single-item repair.
        Ui_Event_Durable.getinstance().ShowDurableValue(equiplist, current_dur, max_dur, AllNeedsManey, RepaireType.SingleRepaire);
    }
    //确认修理
    void OpenDialog_IsFixEquip(int money)
    {
        string tippanel = Localization.Localize("npc_shop_fix 1");
        // The localized text is a format string, and the amount goes in as its first argument.
        tippanel = string.Format(tippanel, money);
        GTDialogManager.DialogBox(tippanel, RepairSingleFixEquipCallback);
    }
    //单件修理回调
    private void RepairSingleFixEquipCallback(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK sends the stored request to the NPC model and closes the panel; any other action
        // changes nothing.
        if (action == GTDialog.Action.OK)
        {
            NpcModel.notifyfunction("RequestRepairEnsureSingleEquip", singlelist);
            CloseFixPanel();
        }
    }
	//全选
	void ChooseAllOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	//关闭界面
	void Btn_closeOnclicked()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseFixPanel();
	}
    //关闭装备修理界面
    void CloseFixPanel()
    {
        // The panel sits inside a GTWindow higher in its hierarchy, and closing that window closes
        // the panel; if none is found, nothing happens.
        GTWindow win = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
    }
    void OnDestroy()
    {
        if (NpcModel != null)
        {
            // Undoes the registration made in Start.
            NpcModel.UngisterViewObject(this.gameObject);
        }
    }
}
