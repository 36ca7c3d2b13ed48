/*
 * Routes a request to show an item popup to one of the singleton dialog controllers, chosen by the
 * item's kind from its type table entry. CloseAndSetPosition maps the kind to a category and
 * stores it in dialogEnum. For a mapped kind it also closes every other controller's window and
 * copies the shared pos into the chosen dialog class. The ShowGoodsDialog overloads then call that
 * controller. dialogEnum keeps the last chosen category, which CloseOpenDialog uses later.
 * InvalidFunctionBtn and RestFunctionBtn set or clear the reason that disables the buttons of
 * every controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class UtilityDialogFactory
{
    enum DialogEnum
    {
        equip = 0,
        material = 1,
        cloth = 2,
        duty = 3,
        count = 4,
    }

    // 弹出框打开的内容，可以是装备，也可以是具体物品
    static DialogEnum dialogEnum;
    /// <summary>
    /// Callers set this before a ShowGoodsDialog call; it is copied into the static pos of the
    /// chosen dialog class when a category is selected.
    /// </summary>
    public static Vector3 pos;
    static UtilityDialogController[] udcArray;

    UtilityDialogFactory() { }

    static void InitUdcArray()
    {
        if (udcArray == null)
        {
            // There are four slots but only equip, material and cloth are filled, so the duty slot
            // stays null and the loops over the array skip it.
            udcArray = new UtilityDialogController[(int)DialogEnum.count];
            udcArray[0] = ShowProperyDialog.getInstance();
            udcArray[1] = ShowMaterialProperyDialog.getInstance();
            udcArray[2] = ShowClothPropertyDialog.getInstance();
        }
    }

    static void CloseOtherOpenDialog(DialogEnum dialogType)
    {
        InitUdcArray();
        // The chosen category becomes current while its own window stays open, so a controller
        // whose dialog is still up refreshes it in place.
        dialogEnum = dialogType;
        int index = (int)dialogType;
        for (int i = 0; i < (int)DialogEnum.count; i++)
        {
            if (index == i)
            {
                continue;
            }
            if (udcArray[i] != null)
            {
                udcArray[i].CloseWindow();
            }
        }
    }
    public static void ShowGoodsDialog(int roleId, long gmid, uint typeId, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        // A single item: count 1 sends material kinds to the overload that takes no count.
        ShowGoodsDialog(roleId, gmid, typeId, 1, dicBtn, if_stop, Inbag);
    }

    public static void ShowGoodsDialog(int roleId, long gmid, uint typeId, int count, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        // An unknown typeId shows nothing and closes nothing.
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
        {
            return;
        }
        // A kind outside the mapped ones sets dialogEnum to count without closing anything, and no
        // case below handles count, so nothing opens.
        CloseAndSetPosition(to.m_kind);
        switch (dialogEnum)
        {
            case DialogEnum.equip:
                ShowProperyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                break;
            case DialogEnum.cloth:
                ShowClothPropertyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                break;
            case DialogEnum.material:
                if (count == 1)
                {
                    ShowGoodsDialog(to, dicBtn, if_stop);
                }
                else
                {
                    ShowGoodsDialog(to, count, dicBtn, if_stop);
                }
                break;
            case DialogEnum.duty:
                if (to.m_kind == 14)
                {
                    //任务物品
                    if (count == 1)
                    {
                        ShowGoodsDialog(to, dicBtn, if_stop);
                    }
                    else
                    {
                        ShowGoodsDialog(to, count, dicBtn, if_stop);
                    }
                }
                else if (to.m_kind == 10)
                {
                    //任务装备
                    ShowProperyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                }
                else if(to.m_kind == 12)
                {
                    //任务服装
                    ShowClothPropertyDialog.getInstance().Show(roleId, typeId, gmid, dicBtn, if_stop, Inbag);
                }
                break;

        }
    }

    /// <summary>
    /// 装备的弹框显示
    /// </summary>
    public static void ShowGoodsDialog(long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        // Only items found in the player's bag reach a controller, always with Inbag true and the
        // local player's role id.
        if (gmid <= 0)
            return;
        BagObject to = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
        if (to == null)
            return;
        Type_Object objLocal = Local_Type_Object.getInstance().GetObj(to.ObjetType);
        if (objLocal == null)
            return;
        //关闭其他弹出框并且设置坐标
        CloseAndSetPosition(objLocal.m_kind);
        if (dialogEnum !=  DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            int roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
            udcArray[(int)dialogEnum].InitParameter(roleId, gmid, dicBtn, if_stop, true);
        }
}

    // 物品的弹框显示
    public static void ShowGoodsDialog(Type_Object to, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        if (to == null)
        {
            return;
        }
        // Always opens the material popup, whatever the object's kind.
        CloseOtherOpenDialog(DialogEnum.material);
        ShowMaterialProperyDialog.pos = pos;
        ShowMaterialProperyDialog.getInstance().Show(to, dicBtn, if_stop);
    }

    public static void ShowGoodsDialog(Type_Object to, int count, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        if (to == null)
        {
            // Unlike the other overloads, a missing type shows a localized prompt; this also
            // covers an unknown typeId passed through the uint overload below.
            string strPrompt = Localization.Localize("table no content");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, strPrompt);
            return;
        }
        if (count <= 0)
        {
            return;
        }
        CloseAndSetPosition(to.m_kind);
        if (dialogEnum != DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            // The slot comes straight from the kind: 10 uses slot 0, 12 uses slot 2, and every
            // other mapped kind, for example 13, uses slot 1.
            if (to.m_kind == 10)
            {
                udcArray[0].InitParameter(to.m_id, count, dicBtn, if_stop);
            }
            else if (to.m_kind == 12)
            {
                udcArray[2].InitParameter(to.m_id, count, dicBtn, if_stop);
            }
            else
            {
                udcArray[1].InitParameter(to.m_id, count, dicBtn, if_stop);
            }
        }
    }

    public static void ShowGoodsDialog(uint typeId, int count, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        ShowGoodsDialog(to, count, dicBtn, if_stop);
    }


    // 根据类型ID关闭打开弹出框，并且设置坐标
    static void CloseAndSetPosition(int kindId)
    {
        switch (kindId)
        {
            case 10:
                CloseOtherOpenDialog(DialogEnum.equip);
                ShowProperyDialog.pos = pos;
                break;
            case 12:
                CloseOtherOpenDialog(DialogEnum.cloth);
                ShowClothPropertyDialog.pos = pos;
                break;
            case 11:
            case 13:
            case 14:
            case 16:
            case 19:
                CloseOtherOpenDialog(DialogEnum.material);
                ShowMaterialProperyDialog.pos = pos;
                break;
            default:
                dialogEnum = DialogEnum.count;
                break;
        }
    }

    // 关闭打开的弹出框
    static void CloseOpenDialog(DialogEnum dialogType)
    {
        // count means no category is current, so nothing is closed.
        if (dialogType != DialogEnum.count)
        {
            if (udcArray == null)
            {
                InitUdcArray();
            }
            if (udcArray.Length > (int)dialogType)
            {
                udcArray[(int)dialogType].CloseWindow();
            }
            else
            {
                Helper.Log("the udcArray is out of range");
            }
        }
    }

    // 关闭打开的弹出框
    public static void CloseOpenDialog()
    {
        // Closes only the window of the last chosen category.
        CloseOpenDialog(dialogEnum);
    }

    public static void CloswAllDialog()
    {
        if (udcArray == null)
        {
            InitUdcArray();
        }
        for (int i = 0; i < udcArray.Length; i++)
        {
            if (udcArray[i] != null)
            {
                udcArray[i].CloseWindow();
            }
        }
    }

    // 设置各功能按钮的可用状态
    public static void InvalidFunctionBtn(string reason)
    {
        // Before any dialog has been shown the array is null, so the reason is not stored
        // anywhere.
        if (udcArray == null || udcArray.Length == 0)
            return;
        // Only the controllers' copies change; dialogs already on screen keep their buttons until
        // their controller refreshes them.
        for (int i = 0; i < udcArray.Length; i++)
        {
            if (udcArray[i] != null)
            {
                // 装备、员工卡、物品(材料)
                udcArray[i].invalidReason = reason;
            }
        }
    }

    // 重置功能按钮的使用状态
    public static void RestFunctionBtn()
    {
        // null passes the IsNullOrEmpty check in ShowFunctionBtn, so buttons shown afterwards use
        // their own handlers again.
        InvalidFunctionBtn(null);
    }

    void AdativeToScreen()
    {
    }
}
