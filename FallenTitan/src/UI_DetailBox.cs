/*
 * Lists what two chests can contain. Awake opens the local game database and caches the player's
 * profession. Each box's object ids are then read from the chest table, sorted and cloned into a
 * draggable grid of items. Clicking an item opens its goods dialog. Box 1 is built the first time
 * the panel is enabled and box 2 the first time it is activated. Tab clicks and the return button
 * close any open goods dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using FallenTitan;

public class UI_DetailBox : MonoBehaviour
{
    /// <summary>
    /// Containers for the two content grids, plus the item template that CreateGood clones.
    /// </summary>
    Transform box1, box2;
    Transform cloneItem;

    void Awake()
    {
        box1 = transform.Find("box1");
        box2 = transform.Find("box2");

        cloneItem = transform.Find("item");

        // This must happen before ReadTable runs in OnEnable. The profession cached next is used
        // to filter the query.
        LocalConifg.getInstance().open("game.db");
        profession = Utility.GetProfession();
    }
    
    int profession;

    void Start()
    {
        FTFunctionClass.ChangeLabeText(transform, "bk/title", Localization.Localize("chest title2"));

        Transform box1Trans = transform.Find("top/box1");
        Transform box2Trans = transform.Find("top/box2");
        Transform returnTrans = transform.Find("bk/return");

        // Both tabs only close an open goods dialog here. Showing the boxes is done through
        // Box1Activate and Box2Activate.
        UIEventListener.Get(box1Trans.gameObject).onClick = CloseGoodDialog;
        UIEventListener.Get(box2Trans.gameObject).onClick = CloseGoodDialog;
        UIEventListener.Get(returnTrans.gameObject).onClick = CloseDetailBox;

        FTFunctionClass.ChangeLabeText(box1Trans, "Label", Localization.Localize("chest box1"));
        FTFunctionClass.ChangeLabeText(box2Trans, "Label", Localization.Localize("chest box2"));
    }

    void OnEnable()
    {
        // A null list means box 1 has not been built yet, so the grid is filled only once per
        // component.
        if (objectIdList1 == null)
        {
            ReadTable(10001,ref objectIdList1);
            objectIdList1.Sort(OrderByColor);
            CreateGood(box1, objectIdList1);
        }

        // If box 1 is hidden when the panel is re-enabled, its tab checkbox is checked again.
        if (box1 != null && !box1.gameObject.activeSelf)
        {
            Transform trans = transform.Find("top/box1");
            if (trans != null)
            {
                UICheckbox check = trans.GetComponent<UICheckbox>();
                if (check != null)
                {
                    check.isChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Fills the list only while it is null, so a second call for a built box does nothing. It
    /// keeps rows whose profession is -1 or equal to the cached profession, with duplicate ids
    /// removed. If the query returns nothing, the list stays empty.
    /// </summary>
    void ReadTable(int boxId,ref List<uint> list)
    {
        if (list == null)
        {
            list = new List<uint>();

            string sqlStr = "select distinct object_id from type_treasurebox_ratio where box_id = {0} and (profession = -1 or profession = {1})";
            localItem localObj = null;

            LocalConifg.getInstance().getLocalItem(string.Format(sqlStr, boxId, profession), out localObj);

            if (localObj != null)
            {
                while (localObj.read())
                {
                    uint objId = (uint)localObj.getByColumnName("object_id", 0);
                    list.Add(objId);
                }

                localObj.close();
            }
        }
    }

    void Box1Activate(bool enabel)
    {
        if (box1 != null)
        {
            box1.gameObject.SetActive(enabel);
        }
    }

    /// <summary>
    /// Box 2 is read and built on its first activation. Deactivating it never triggers a build.
    /// </summary>
    void Box2Activate(bool enabel)
    {
        if (enabel && objectIdList2 == null)
        {
            ReadTable(10002, ref objectIdList2);
            objectIdList2.Sort(OrderByColor);
            CreateGood(box2, objectIdList2);
        }

        if (box2 != null)
        {
            box2.gameObject.SetActive(enabel);
        }
    }

    List<uint> objectIdList1, objectIdList2;

    StringBuilder builder;

    /// <summary>
    /// Each clone is named after its object id so that OpenGoodsDialog can parse the id back. Items
    /// are laid out TotalConstValue.Four to a row, 172 units apart across and 174 down, measured
    /// from the template's position. For example, index i sits at column i % Four and row i / Four.
    /// </summary>
    void CreateGood(Transform boxTrans, List<uint> list)
    {
        if (boxTrans == null || list == null)
        {
            return;
        }

        Transform gridTrans = boxTrans.Find("Panel/grid");

        for (int i = 0; i < list.Count; i++)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj(list[i]);
            GameObject itemGo = MathOperation.Clone(cloneItem, gridTrans);
            itemGo.name = list[i].ToString();
            UIEventListener.Get(itemGo).onClick = OpenGoodsDialog;

            // Dragging any item moves the whole grid, but only vertically because scale is
            // Vector3.up. The grid is kept inside its panel.
            UIDragObject dragObj = itemGo.AddComponent<UIDragObject>();
            dragObj.target = gridTrans;
            dragObj.scale = Vector3.up;
            dragObj.restrictWithinPanel = true;

            Transform itemTrans = itemGo.transform;
            int y = i / TotalConstValue.Four;
            int x = i % TotalConstValue.Four;
            itemTrans.localPosition += (x * 172) * Vector3.right + (y * 174) * Vector3.down;

            UITexture icon = itemTrans.Find("icon").GetComponent<UITexture>();
            Utility.SetTexture(obj, icon);

            // An unknown id still gets a clone and an icon call, but its name label keeps the
            // template text.
            if (obj != null)
            {
                // Items with subkind 64 get an extra line with the localized "chest pet" text
                // under their colored name.
                if (obj.m_subkind == 64)
                {
                    Utility.InitStringBuilder(ref builder, new object[] { obj.s_color, obj.m_name, "\n", Localization.Localize("chest pet") });
                }
                else
                {
                    Utility.InitStringBuilder(ref builder, new object[] { obj.s_color, obj.m_name });
                }

                FTFunctionClass.ChangeLabeText(itemTrans, "name", builder.ToString());
            }
        }
    }

    void OpenGoodsDialog(GameObject go)
    {
        uint nId;

        // Names that do not parse as a uint are ignored.
        if (uint.TryParse(go.name, out nId))
        {
            UtilityDialogFactory.ShowGoodsDialog(nId, 1, null, false);
        }
    }

    void CloseDetailBox(GameObject go)
    {
        // Closes any goods dialog first so that none stays open over a hidden panel.
        CloseGoodDialog(null);
        gameObject.SetActive(false);
    }

    void CloseGoodDialog(GameObject go)
    {
        UtilityDialogFactory.CloseOpenDialog();
    }

    /// <summary>
    /// Sort comparer that puts higher color first, then higher subkind. For example, color 5 comes
    /// before color 3, and at equal color 4, subkind 67 comes before 64. An id with no object data
    /// is pushed toward the end.
    /// </summary>
    int OrderByColor(uint id1,uint id2)
    {
        Type_Object t1 = Local_Type_Object.getInstance().GetObj(id1);
        Type_Object t2 = Local_Type_Object.getInstance().GetObj(id2);

        if (t1 == null)
        {
            return 1;
        }

        if (t2 == null)
        {
            return -1;
        }

        if (t1.m_color > t2.m_color)
        {
            return -1;
        }
        else if (t1.m_color < t2.m_color)
        {
            return 1;
        }
        else
        {
            if (t1.m_subkind > t2.m_subkind)
            {
                return -1;
            }
            else if (t1.m_subkind < t2.m_subkind)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
