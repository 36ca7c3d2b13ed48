/*
 * Base component for an item detail popup: subclasses get what to display through the
 * InitParameter overloads, which only store values in fields, and render it in ShowProperty. The
 * function buttons are child DetailPropBtn components, found once and cached. Callers first mark
 * every button hidden with SetAllFunctionBtnState(false), then turn the wanted ones on with
 * ShowFunctionBtn, then call HideOtherFunctionBtn to deactivate the rest. A non-empty
 * invalidReason must be set before ShowFunctionBtn runs; every button shown afterwards then
 * displays that reason instead of running its handler.
 */
using UnityEngine;

public abstract class UtilityDialog : MonoBehaviour
{
    public enum DisplayObjectType
    {
        gmid = 0,
        typeIdCount = 1,
        typeObject = 2,
        typeId = 3,
        count = 4,
    }

    /// <summary>
    /// Records which InitParameter overload supplied the data; only SetDisplay writes it, so
    /// InitParameter calls do not change it.
    /// </summary>
    protected DisplayObjectType dot;
    protected DragItem m_item;
    protected long m_gmid;
    protected bool m_Inbag;
    protected int m_roleid;
    protected bool If_StopBack;
    protected uint m_typeid;
    protected int goodsNum;
    protected Type_Object m_Obj;

    /// <summary>
    /// Filled lazily by FindAllFunctionBtn and then kept, so buttons added under this object later
    /// are never picked up.
    /// </summary>
    protected DetailPropBtn[] detailPropBtnArray;

    /// <summary>
    /// When non-empty, ShowFunctionBtn wires buttons to ClickFunctionBtnInvalid instead of the
    /// given handler; the controller copies its own value in before it shows buttons.
    /// </summary>
    public string invalidReason;

    protected UtilityDialog()
    { }
    public int ActiveBtnNum { get;set;}

    public void SetDisplay(DisplayObjectType dot)
    {
        this.dot = dot;
    }

    // 装备的初始化
    public virtual void InitParameter(long gmid, int roleid, bool if_stop, bool Inbag)
    {
        m_gmid = gmid;
        m_roleid = roleid;
        If_StopBack = if_stop;
        m_Inbag = Inbag;
    }

    // 装备的初始化
    public virtual void InitParameter(long gmid)
    {
        m_gmid = gmid;
    }

    public virtual void InitParameter(long gmid, int roleid, uint typeid, bool if_stop, bool Inbag)
    {
        m_gmid = gmid;
        m_roleid = roleid;
        m_typeid = typeid;
        If_StopBack = if_stop;
        m_Inbag = Inbag;
    }

    public virtual void InitParameter(uint typeId)
    {
        m_typeid = typeId;
    }

    public virtual void InitParameter(uint typeId, int num)
    {
        m_typeid = typeId;
        goodsNum = num;
    }
    public virtual void InitParameter(Type_Object to)
    {
        m_Obj = to;
    }

    /// <summary>
    /// 查找所有的功能按钮，如果返回值等于true的话，表明找到了
    /// </summary>
    public bool FindAllFunctionBtn()
    {

        if (detailPropBtnArray == null)
        {
            // Passing true includes inactive children, which matters because hidden buttons are
            // deactivated GameObjects. An empty result is still a non-null array, so it is cached
            // too and the search is never repeated.
            detailPropBtnArray = transform.GetComponentsInChildren<DetailPropBtn>(true);
        }
        if (detailPropBtnArray != null && detailPropBtnArray.Length > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 隐藏所有的功能按钮
    /// </summary>
    public void HideAllFunctionBtn()
    {
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn mDetailPropBtn = detailPropBtnArray[i];
                mDetailPropBtn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示功能按钮
    /// </summary>
    /// <param name="fbn">功能按钮的类型</param>
    /// <param name="index">第几个显示的按钮</param>
    public DetailPropBtn ShowFunctionBtn(FunctionButton fbn, EventHandler handler, int index)
    {
        // Activates the first child whose functionBtn equals fbn; null means no such button
        // exists, and then nothing is wired.
        DetailPropBtn db = ShowFunctionBtn(fbn, true);
        if (db != null)
        {
            db.showState = true;
            db.index = index;
            // The invalid path drops the caller's handler and disables the button's
            // UIButtonMessage, so a click only shows the reason prompt.
            if (!string.IsNullOrEmpty(this.invalidReason))
            {
                db.Handler = ClickFunctionBtnInvalid;
                UIButtonMessage message = db.transform.GetComponent<UIButtonMessage>();
                if (message != null)
                {
                    message.enabled = false;
                }
            }
            else
            {
                db.Handler = handler;
            }
        }

        return db;
    }

    /// <summary>
    /// 设置所有功能按钮的状态
    /// </summary>
    /// <param name="state"></param>
    public void SetAllFunctionBtnState(bool state)
    {
        // Only the flags change here; nothing is activated or hidden until ShowFunctionBtn or
        // HideOtherFunctionBtn runs.
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn mDetailPropBtn = detailPropBtnArray[i];
                mDetailPropBtn.showState = state;
            }
        }
    }

    /// <summary>
    /// 隐藏功能按钮
    /// </summary>
    public void HideFunctionBtn(FunctionButton fbn)
    {
        ShowFunctionBtn(fbn, false);
    }

    /// <summary>
    /// 隐藏除了显示状态外的所有按钮
    /// </summary>
    public void HideOtherFunctionBtn()
    {
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn mDetailPropBtn = detailPropBtnArray[i];
                // showState is false for buttons that were reset by SetAllFunctionBtnState, or
                // hidden by HideFunctionBtn, and not shown since.
                if (!mDetailPropBtn.showState)
                {
                    mDetailPropBtn.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 私有的显示功能显示按钮
    /// </summary>
    /// <param name="fbn"></param>
    /// <param name="enable"></param>
    DetailPropBtn ShowFunctionBtn(FunctionButton fbn, bool enable)
    {
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn mDetailPropBtn = detailPropBtnArray[i];
                // Stops at the first match, so if two children share a FunctionButton value, only
                // the earlier one in hierarchy order is affected.
                if (mDetailPropBtn.functionBtn == fbn)
                {
                    mDetailPropBtn.showState = enable;
                    mDetailPropBtn.gameObject.SetActive(enable);
                    return mDetailPropBtn;
                }
            }
        }

        return null;
    }

    void ClickFunctionBtnInvalid(GameObject go)
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, invalidReason);
    }

    /// <summary>
    /// 显示属性的虚函数
    /// </summary>
    public virtual void ShowProperty()
    {
        string str = "uieffect/10004.mp3";
        // Overrides that do not call base.ShowProperty() skip this sound effect.
        AudioManager.singleton().playEff(str);
    }

    /// <summary>
    /// Empty hooks; a subclass overrides only the ones matching the data it was given.
    /// </summary>
    protected virtual void ShowProperty(Type_Object to)
    {

    }

    protected virtual void ShowProperty(long gmid, bool mine)
    {

    }

    protected virtual void ShowProperty(uint typeId, int goodsNum, bool mine)
    {

    }

    protected virtual void ShowProperty(long gmid)
    {

    }

    protected virtual void ShowProperty(uint typeId, int goodsNum)
    {

    }
}
