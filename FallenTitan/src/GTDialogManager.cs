using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Opens the game's message dialogs in the current scene: a title, a text and OK / Cancel buttons
/// as the style asks (DialogTipUI on "ui/dialog/dialogTipUI"). A dialog that offers "do not ask
/// again" (showPassTip) is no longer shown once the player ticked that for its tip type: its
/// callback gets OK straight away.
/// </summary>
public class GTDialogManager
{
    public static readonly string DIALOG_PATH = "ui/dialog/dialogTipUI";
    public static readonly string NORMAL_PATH = "ui/dialog/dialog_goodsnotenough";
    public static readonly string SPECIAL_PATH = "ui/dialog/dialog_quickbuy";

    private static HashSet<DialogTipType> s_NoTip = new HashSet<DialogTipType>();

    public static void DialogBox(string content)
    {
        DialogBox(string.Empty, content, GTDialog.DialogStyle.OK, null);
    }

    public static void DialogBox(string content, GTDialog.Callback callback)
    {
        DialogBox(string.Empty, content, GTDialog.DialogStyle.OK, callback);
    }

    public static void DialogBox(string title, string content)
    {
        DialogBox(title, content, GTDialog.DialogStyle.OK, null);
    }

    public static void DialogBox(string title, string content, GTDialog.Callback callback)
    {
        DialogBox(title, content, GTDialog.DialogStyle.OK, callback);
    }

    public static void DialogBox(string title, string content, GTDialog.DialogStyle style, GTDialog.Callback callback)
    {
        DialogBox(title, content, string.Empty, style, callback, false, DialogTipType.Default);
    }

    public static void DialogBox(string title, string content, string okLabel, GTDialog.DialogStyle style, GTDialog.Callback callback)
    {
        DialogBox(title, content, okLabel, style, callback, false, DialogTipType.Default);
    }

    public static void DialogBox(string title, string content, GTDialog.DialogStyle style, GTDialog.Callback callback, bool showPassTip, DialogTipType tipType)
    {
        DialogBox(title, content, string.Empty, style, callback, showPassTip, tipType);
    }

    private static void DialogBox(string title, string content, string okLabel, GTDialog.DialogStyle style, GTDialog.Callback callback, bool showPassTip, DialogTipType tipType)
    {
        if (showPassTip && s_NoTip.Contains(tipType))
        {
            if (callback != null)
            {
                callback(null, GTDialog.Action.OK);
            }
            return;
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        DialogTipUI win = GTWindowManager.LoadWindowFromResources(scene, DIALOG_PATH, GTWindow.WindowLayer.Dialog, typeof(DialogTipUI), true) as DialogTipUI;
        win.name = DIALOG_PATH.Replace("/", "_");
        GTWindowManager.CloseUiConflict(win.name);
        win.SetCameraClearFlags(CameraClearFlags.Nothing);
        win.Enable(true);
        win.style = style;
        if (string.IsNullOrEmpty(okLabel))
        {
            okLabel = Localization.Localize("Btn Label OK");
        }
        win.SetTipData(title, content, okLabel, Localization.Localize("Btn Label Cancel"), style, callback, showPassTip, tipType);
    }

    /// <summary>
    /// The player asked not to be asked again for dialogs of this type.
    /// </summary>
    public static void SetDialogNoTip(DialogTipType tipType)
    {
        s_NoTip.Add(tipType);
    }

    public static void DialogBoxNoMoneyTip(GTScene scene, int needMoney)
    {
        GTWindowManager.DialogBoxNoMoneyTip(scene, needMoney, null, false);
    }

    public static void DialogBoxNoMoneyTip(GTScene scene, int needMoney, GTWindow winSource, bool bNeedClose)
    {
        GTWindowManager.DialogBoxNoMoneyTip(scene, needMoney, winSource, bNeedClose);
    }

    /// <summary>
    /// As above; hideDiamond leaves out the button that leads to the diamond shop.
    /// </summary>
    public static void DialogBoxNoMoneyTip(GTScene scene, int needMoney, GTWindow winSource, bool bNeedClose, bool hideDiamond)
    {
        GTWindowManager.DialogBoxNoMoneyTip(scene, needMoney, winSource, bNeedClose);
        DialogNoMoney dialog = GTWindowManager.GetOpenWin("ui/dialog/Dialog_NoMoney".Replace("/", "_")) as DialogNoMoney;
        if (dialog != null)
        {
            dialog.hidediamond(hideDiamond);
        }
    }

    /// <summary>
    /// The goods the quick-buy dialog sells, by their type id.
    /// </summary>
    public enum QuickBuyObject : uint
    {
        Gold = 1308030001,
    }

    /// <summary>
    /// "Not enough" dialog of a goods type: its name, icon and the ways to get it (GoodsNotEnough).
    /// A way the player follows closes parent too.
    /// </summary>
    public static void OpenDialogNormal(uint typeid, GTWindow parent)
    {
        GoodsNotEnough dialog = OpenGoodsNotEnough(NORMAL_PATH, parent);
        if (dialog != null)
        {
            dialog.Init(typeid);
        }
    }

    public static void OpenDialogNormal(uint typeid, string title, GTWindow parent)
    {
        GoodsNotEnough dialog = OpenGoodsNotEnough(NORMAL_PATH, parent);
        if (dialog != null)
        {
            dialog.Init(typeid, title);
        }
    }

    /// <summary>
    /// The same for the goods that can be bought at once for diamonds (gold, stones, materials):
    /// the dialog also asks the server for their price and buys them.
    /// </summary>
    public static void OpenDialogSpecial(uint typeid, GTWindow parent)
    {
        GoodsNotEnough dialog = OpenGoodsNotEnough(SPECIAL_PATH, parent);
        if (dialog != null)
        {
            dialog.Init(typeid);
        }
    }

    public static void OpenDialogSpecial(QuickBuyObject goods, GTWindow parent)
    {
        OpenDialogSpecial((uint)goods, parent);
    }

    private static GoodsNotEnough OpenGoodsNotEnough(string path, GTWindow parent)
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindow win = GTWindowManager.LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTWindow));
        if (win == null)
        {
            return null;
        }
        GoodsNotEnough dialog = win.gameObject.GetComponent<GoodsNotEnough>();
        if (dialog != null)
        {
            dialog.SetParentWindow(parent);
        }
        return dialog;
    }
}
