/*
 * Collects received items into one shared list and shows them in a dialog window. Callers use the
 * single instance from GetManager, may set title, dialog position, box type id or a completion
 * callback, then pass items through an OpenGoodsRecieveUI overload. Each overload merges counts by
 * typeid into goodslist and calls LoadGoodsUI. LoadGoodsUI refreshes an already open window and
 * asks the window manager for the dialog, whose window comes back through GetWindow. CloseWindow
 * empties the list and resets title and position, and NotifyCallback fires the registered
 * callbacks once.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public class ItemInfo
{
    public long gimd;
    public int typeid;
    public int packid;
}

/// <summary>
/// Unity component holding a reference to one ItemInfo; SetGoodsInfo keeps the caller's object
/// itself, so later changes to it show through GetGoodsInfo.
/// </summary>
public class ItemGoodsInfo : UnityEngine.MonoBehaviour
{
    private ItemInfo m_goodsinfo;

    public void SetGoodsInfo(ItemInfo info)
    {
        m_goodsinfo = info;
    }

    public ItemInfo GetGoodsInfo()
    {
        return m_goodsinfo;
    }
}


/// <summary>
/// Window type passed to the window manager when LoadGoodsUI opens the dialog.
/// </summary>
public class FtwindowGoodsRecieve : GTWindow
{
    protected override void OnDestroy()
    {
        base.OnDestroy();
        
    }
}

//物品接收信息
public class RecieveGoodsInfo
{
    public int typeid;
    public int count;
}

public class GoodsRecieveManager 
{
    /// <summary>
    /// Created on the first GetManager call; every caller then shares it, so the list, window and
    /// settings carry over between calls.
    /// </summary>
    static GoodsRecieveManager m_instance;
    /// <summary>
    /// Set by GetWindow when the window manager hands the dialog back; while it is non-null,
    /// LoadGoodsUI refreshes its UI component before asking for the window again.
    /// </summary>
    GTWindow m_window;

    /// <summary>
    /// Written only by the bool overload of OpenGoodsRecieveUI, even for an empty list, and not
    /// reset by CloseWindow, so GetIsDouble returns the last value passed.
    /// </summary>
    bool m_isdouble;
    float m_panelpos;
    int boxtypeid;

    //领取的物品列表
    List<RecieveGoodsInfo> goodslist = new List<RecieveGoodsInfo>();

    string m_titlename = string.Empty;

    /// <summary>
    /// Multicast: each SetCallBack adds a delegate, and NotifyCallback invokes all of them and then
    /// drops them.
    /// </summary>
    GoodsIsRecieveCall m_callback;
	
	public static GoodsRecieveManager GetManager ()
	{
        if (m_instance == null)
        {
            m_instance = new GoodsRecieveManager();
        }
        return m_instance;
    }

    public int BoxTypeID
    {
        get
        {
            return boxtypeid;
        }
        set
        {
            boxtypeid = value;
        }
    }

    //设置对话框高度
    public float DialogPosition
    {
        get
        {
            return m_panelpos;
        }
        set
        {
            m_panelpos = value;
        }
    }
    //设置领取物品标题名称
    public string Titlename
    {
        get
        {
            return m_titlename;
        }
        set
        {
            m_titlename = value;
        }
    }

    /// <summary>
    /// 领取完物品后 回调
    /// </summary>
    public void SetCallBack( GoodsIsRecieveCall del)
    {
        if (del == null) return;
        this.m_callback += del;
    }

    public void NotifyCallback()
    {   
        //通知
        if (m_callback != null)
        {
            m_callback();
            // Cleared after the call so each callback runs once; any added during the call are
            // dropped as well.
            m_callback = null;
        }
    }

    /// <summary>
    /// list为空 或者count为零 不能打开对话框
    /// </summary>
    /// <param name="list"></param>
    public void OpenGoodsRecieveUI(List<PBMessage.GM_Object> list)
    {
        // Null or empty input changes nothing. Merge example: goodslist holds {5, 2} and the input
        // is {5, 3}, {7, 1}, {7, 4}; the result is {5, 5}, {7, 5}, since an entry added for one
        // input item is matched by later ones.
        if (list != null && list.Count > 0 )
        {
            bool isexit = false;
            
            for (int i = 0; i < list.Count; i++)
            {
                isexit = false;

                RecieveGoodsInfo info = new RecieveGoodsInfo();
                info.count = (int)list[i].count;
                info.typeid = list[i].objectid;

                for (int j = 0; j < goodslist.Count; j++)
                {
                    if (goodslist[j].typeid == info.typeid)
                    {
                        isexit = true;
                        goodslist[j].count += info.count;
                    }
                }
                if (!isexit)
                {
                    goodslist.Add(info);
                }
            }
            LoadGoodsUI();
        }
    }

    /// <summary>
    /// list为空 或者count为零 不能打开对话框
    /// </summary>
    /// <param name="list"></param>
    public void OpenGoodsRecieveUI(List<RecieveGoodsInfo> list)
    {
        if (list != null && list.Count > 0)
        {
            bool isexit = false;
            for (int i = 0; i < list.Count; i++)
            {
                isexit = false;

                RecieveGoodsInfo info = new RecieveGoodsInfo();
                info.count = list[i].count;
                info.typeid = list[i].typeid;

                for (int j = 0; j < goodslist.Count; j++)
                {
                    if (goodslist[j].typeid == info.typeid)
                    {
                        isexit = true;
                        goodslist[j].count += info.count;
                    }
                }
                if (!isexit)
                {
                    goodslist.Add(info);
                }
            }
            LoadGoodsUI();
        }
    }

    public void OpenGoodsRecieveUI(List<RecieveGoodsInfo> list, GoodsIsRecieveCall del)
    {
        // The callback is registered even when the list is empty and no dialog opens; it then
        // waits for the next NotifyCallback.
        OpenGoodsRecieveUI(list);//打开领取结果界面
        SetCallBack(del);//回调
    }
    
    public void OpenGoodsRecieveUI(RecieveGoodsInfo iteminfo)
    {
        if (iteminfo != null)
        {
            // Merged by typeid into entries that are already listed. A copy is stored, so the
            // caller's object is not changed by later merges.
            OpenGoodsRecieveUI(new List<RecieveGoodsInfo> { iteminfo });
        }
    }

    public void OpenGoodsRecieveUI(RecieveGoodsInfo iteminfo, string titlename)
    {
        if (iteminfo != null)
        {
            this.m_titlename = titlename;
            OpenGoodsRecieveUI(new List<RecieveGoodsInfo> { iteminfo });
        }
    }

    public void OpenGoodsRecieveUI(List<PBMessage.GM_Object> list , bool isdouble )
    {
        this.m_isdouble = isdouble;

        if ( list != null && list.Count > 0 )
        {
            bool isexit = false;

            for (int i = 0; i < list.Count; i++)
            {
                isexit = false;

                RecieveGoodsInfo info = new RecieveGoodsInfo();
                info.count = (int)list[i].count;
                info.typeid = list[i].objectid;

                for (int j = 0; j < goodslist.Count; j++)
                {
                    if (goodslist[j].typeid == info.typeid)
                    {
                        isexit = true;
                        goodslist[j].count += info.count;
                    }
                }
                if (!isexit)
                {
                    goodslist.Add(info);
                }
            }
            LoadGoodsUI();
        }
    }

    public List<RecieveGoodsInfo> GetGoodsList()
    {
        // Returns the live list, not a copy: caller changes alter the manager's data, and
        // CloseWindow empties this same object.
        return this.goodslist;
    }

    //加载物品领取信息UI，并设置信息到界面
    private void LoadGoodsUI()
    {
        // An open window is refreshed first; OpenWindow is still called every time.
        if ( m_window != null)
        {
            UpdateUIItems(m_window);
        }

        string uiname = "ui/scene_goods_use/goodsrecieve/UI";

        GTScene currentscene = GTSceneManager.GetManager().GetCurrentScene();

        GTWindowManager.OpenWindow(currentscene, uiname, GTWindow.WindowLayer.Dialog,
                                             typeof(FtwindowGoodsRecieve), GetWindow);
    }

    /// <summary>
    /// A null window leaves any earlier m_window in place.
    /// </summary>
    void GetWindow(GTWindow window)
    {
        if ( window != null)
        {
            this.m_window = window;
        }
    }

    public void CloseWindow()
    {
        // Does nothing until a window has been received, so items added while the dialog is
        // loading stay. The double flag, box type id and callback are not reset.
        if (m_window != null)
        {
            CleaGoodsList();
            GTWindowManager.CloseWindow(ref m_window);
            m_window = null;
            m_titlename = string.Empty;
            this.m_panelpos = 0;
        }
    }

    public void CleaGoodsList()
    {
        if ( goodslist != null )
        {
            goodslist.Clear();
        }
    }

    public bool GetIsDouble()
    {
        return this.m_isdouble;
    }

    private void UpdateUIItems( GTWindow window)
    {
        if (window == null) return;
        Transform transform = window.transform;
        if ( transform != null)
        {
            UI_event_goodsrecieve ui = transform.GetComponent<UI_event_goodsrecieve>();
            if ( ui != null)
            {
                ui.UpdateGoodsInfo();
            }
        }   
    }
}
