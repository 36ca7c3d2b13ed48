/*
 * Builds the list of items the player could put into one equipment slot of the outfit window. Init
 * stores the slot number. ShowCanEquipList closes the other item dialogs and picks a bag from the
 * outfit window's current package. It then clears the old rows, keeps the bag items that match the
 * slot and the job check, sorts them and clones a hidden sample row for each one. Start must run
 * before ShowCanEquipList, because Start finds the outfit window and the list panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class CanEquipList : MonoBehaviour {

    Ui_Outfit_Cloth find_outfit;
    Transform find_Panel_equiplist;
    int m_place;
    /// <summary>
    /// Vertical spacing between rows in local units. Row i is placed at y = -130 * i, so the third
    /// row (i = 2) sits at -260.
    /// </summary>
    int HEIGHE = 130;
	// Use this for initialization
	void Start () {
        find_outfit = NGUITools.FindInParents<Ui_Outfit_Cloth>(gameObject);
        find_Panel_equiplist = find_outfit.transform.Find("Camera/Anchor/Panel equiplist");
	}
    public void Init(int place)
    {
        m_place = place;
    }
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 显示可装备的列表和详细信息。
    /// </summary>
    public void ShowCanEquipList()
    {
        if (ShowProperyDialog.getInstance() != null)
        {
            ShowProperyDialog.getInstance().close();
        }
        if (ShowClothPropertyDialog.getInstance() != null)
        {
            ShowClothPropertyDialog.getInstance().close();
        }
        UI_ComposeView si = UI_ComposeView.getinstance();
        if (si != null)
        {
            si.close();
        }
        // BT_Equip is the default. Only the clothed package switches to BT_Clothes, and the
        // dressed branch keeps BT_Equip, so any other package value also lists the equip bag.
        BagType curBag = BagType.BT_Equip;
        if (find_outfit.getnowpackage == Ui_Outfit_Cloth.Package.clothed)//10 武器栏的物品 备注：包裹类型 BT_Equip = 10,  BT_Clothes = 14 装备一个枚举
        {
            curBag = BagType.BT_Clothes;
        }
        else if (find_outfit.getnowpackage == Ui_Outfit_Cloth.Package.dressed)//16 时装栏的物品 包裹类型 BT_Dress = 12, BT_Clothed = 16 时装一个枚举
        {
            curBag = BagType.BT_Equip;
        }
        if (find_Panel_equiplist.gameObject.activeSelf == false)
        {
            find_Panel_equiplist.gameObject.SetActive(true);
        }
        Transform findpanel = find_Panel_equiplist.transform.Find("Panel");
        Transform find_bright = findpanel.transform.Find("bright");
        // Resets the scroll state on each call: bright goes back to the origin, the panel goes to
        // z = -2, and NGUI's clip range is set to a fixed centre (238, -45) and size 400 x 390.
        find_bright.transform.localPosition = Vector3.zero;
        findpanel.transform.localPosition = new Vector3(0, 0, -2f);
        UIPanel panel = findpanel.GetComponent<UIPanel>();
        panel.clipRange = new UnityEngine.Vector4(238, -45, 400, 390);
        EquipList find_equiplist = find_Panel_equiplist.GetComponent<EquipList>();
        //list根物体下显示的所有列表
        List<GameObject> DestroyList = new List<GameObject>();
        // Old rows are first collected and then destroyed in a second loop, so the children of the
        // panel do not change while they are being enumerated. The sample template and bright are
        // kept.
        Transform curparent = find_Panel_equiplist.transform.Find("Panel");
        //清除上次列表的物体没有的话，就是null
        foreach (Transform child in curparent)
        {
            if(child.name != "sample" && child.name != "bright")
                DestroyList.Add(child.gameObject);
        }
        for (int i = 0; i < DestroyList.Count; i++)
        {
            GameObject.DestroyImmediate(DestroyList[i]);
        }
        
        Transform temp = find_Panel_equiplist.transform.Find("Panel/sample");
        //将列表显示
        temp.gameObject.SetActive(true);
        //得到包裹
        Bag bagobj = PlayerBagManager.getInstance().getBagByType(curBag);
        if (bagobj == null)
        {
            return;
        }
        //将每个物体进行一个遍历，装备或者饰品得出来判定是否可以穿,
        localItem localobj;
        //添加多个查询结果的时候，用这个列表进行存储
        List<BagObject> cureBagObjectList = new List<BagObject>();
        for (int i = 0; i < bagobj.GridCount; i++)
        {
            BagObject tem_bagObject = bagobj.getGridByIndex(i);
            if (tem_bagObject != null)
            {
                bool canEquip = false;
                // Items in the equip bag use the slot stored on the object. Fashion items read
                // their slot from the equipplace column of the type_fashion table, with 0 as the
                // default. Both kinds must also pass JustShowWhetherCanEquip for their type.
                if (curBag == BagType.BT_Equip)//原来的装备
                {
                    if (tem_bagObject.GetEquipPlace == m_place && FallenTitan.FTFunctionClass.JustShowWhetherCanEquip(tem_bagObject.ObjetType))
                    {
                        canEquip = true;
                    }
                }
                else//时装
                {
                    LocalConifg.getInstance().getLocalItem("type_fashion", tem_bagObject.ObjetType, out localobj);
                    if (localobj != null && localobj.read())
                    {
                        int place = localobj.getByColumnName("equipplace", 0);
                        if (place == m_place && FallenTitan.FTFunctionClass.JustShowWhetherCanEquip(tem_bagObject.ObjetType))//只显示在可穿职业。
                        {
                            canEquip = true;
                        }
                    }
                }
                if (canEquip)
                {
                    // The score is set before the Sort below, which orders the items by
                    // BagObject's own comparison.
                    tem_bagObject.BattleScore = Equip_Extra_Info.getinstance().GetScoreByGmid(tem_bagObject.GMID);//客户端统一从Equip_Extra_Info获取战力


                    cureBagObjectList.Add(tem_bagObject);
                }



            }
        }
        cureBagObjectList.Sort();
        //此时cureBagObjectList  已经升序排列。

        for (int i = 0; i < cureBagObjectList.Count; i++)
        {
            BagObject tem_bagObject = cureBagObjectList[i];
            //实例化
            GameObject objItem = GameObject.Instantiate(temp.gameObject) as GameObject;
            objItem.transform.parent = temp.transform.parent;
            objItem.name = "show " + i.ToString();
            objItem.transform.localPosition = new Vector3(0, -HEIGHE * i, 0);
            objItem.transform.localScale = Vector3.one;
            ShowEquipSingle temshow = objItem.GetComponent<ShowEquipSingle>();
            //为objitem添加数据以及点击事件
            temshow.ShowEquipDetails(tem_bagObject);
            // Only the first row after sorting gets its GMID passed to EquipList, and only its
            // checkbox starts checked.
            if (i == 0)
            {
                find_equiplist.Init(tem_bagObject.GMID);
                UICheckbox ffstchck = objItem.transform.Find("Checkbox").GetComponent<UICheckbox>();
                ffstchck.startsChecked = true;//手工设置第一个checkbox就是选中状态。
            }
        }
        //显示结束后将原型关闭。
        temp.gameObject.SetActive(false);
    }
}
