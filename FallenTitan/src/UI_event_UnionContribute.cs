/*
 * Shows which guild modules are unlocked and opens the matching window when an unlocked entry is
 * clicked. On enable it shows a loading wait and asks the union model for the lock state. The
 * model calls back RecieveLockInfo on this object, which ends the wait, reveals the panel and
 * passes each module record to SetModuleInfo. ModuleManager links a module id to a child name
 * under basepath, and the click dispatch uses those same child names, so the two must stay in
 * step.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
/// <summary>
/// 帮会模块解锁管理
/// </summary>
public class UI_event_UnionContribute : MonoBehaviour
{
    private UnionsModel m_model;
    //解锁
    private Dictionary<GangModuleID,string> ModuleManager; 
    private static Dictionary<string, int> tw;
    private string basepath = "DragPanel/Parent/";
    void Awake()
    {
        InitModuleData();
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel; 
         if (m_model != null)
            m_model.RegisterViewObject("RecieveLockInfo", this.gameObject);
    }
    void Start()
    {
       
    }
    #region 初始化数据
    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitModuleData()
    {
        this.ModuleManager = new Dictionary<GangModuleID, string>()
        {
            {GangModuleID.GANG_LifeTree,"item1"},
            {GangModuleID.GANG_Bless,"item2"},
            {GangModuleID.GANG_Boss,"item3"} 
        };
    }
    #endregion
    void OnDestroy()
    {
        if (m_model != null)
            m_model.UngisterViewObject(this.gameObject);
    }
    #region open window
    void OpenLifeTreeUI()
    {
        UI_event_UnionLiftTree.OpenWindow();
    }
    void OpenPrayUI()
    {
        UI_event_UnionPray.OpenWindow();
    }
    void OpenUnionFBUI()
    {
        UI_event_UnionFB.OpenWindow();
    }  
    #endregion
    #region 贡献物品信息
    void OnDisable()
    {
        Wait.stopWait("unionlockinfo");
        // Hiding the panel here keeps old lock states out of view until the next reply shows it
        // again.
        Helper.SetVisible(transform, "DragPanel/Parent", false);
    }
    void OnEnable()
    {
        if (this.m_model != null)
        {
            // This wait key is the one stopped in RecieveLockInfo and OnDisable, so either ends
            // the loading state.
            Wait.showLoad("unionlockinfo");
            m_model.notifyfunction("SendUnionContributeLockState", null);
        }
    }
    #region 接受服务器解锁信息
    void RecieveLockInfo(GM_GangModuleInfoList rdata)
    {
        Wait.stopWait("unionlockinfo");
        Helper.SetVisible(transform, "DragPanel/Parent", true);
        if (rdata == null)
            return;
        if (rdata.gangModuleInfo != null)
        {
            int count = rdata.gangModuleInfo.Count;
            for (int i = 0; i < count; i++)
            {
                GM_GangModuleInfo GM_moduleInfo = rdata.gangModuleInfo[i];
                if (GM_moduleInfo == null)
                    continue;
                SetModuleInfo(GM_moduleInfo);
            }
        }
    }
    #endregion
    #region 设置具体模块的信息
     /// <summary>
    /// 设置具体模块的信息
    /// </summary>
    /// <param name="info"></param>
    void SetModuleInfo(GM_GangModuleInfo info)
    {
        if (info == null || ModuleManager == null)
            return;
        string itemName = string.Empty;
        string str_tip = Localization.Localize("union FB tips 3");
        bool result = true;//需要设置成不可按状态
        // An isUnlock of 0 keeps result true, which shows the lock and its level label; any other
        // value hides both. Example: isUnlock 1 for GANG_Bless hides item2/lock and item2/Label.
        if (info.isUnlock != 0)//当其为==0的时候表示还未解锁
            result = false;
        GangModuleID id =(GangModuleID) info.moduleid;
        // Module ids with no entry in the map are ignored.
        if (ModuleManager.TryGetValue(id, out itemName))
        {
            Transform myTrans = transform.Find(this.basepath + itemName);
            if (myTrans != null)
            {
                Helper.SetVisible(myTrans, "lock", result);
                Helper.SetVisible(myTrans, "Label", result);
                Helper.ChangeLabeText(myTrans, "Label", string.Format(str_tip, info.needGangLv));
            }
        }
    }
    #endregion
    #endregion
    #region help
    /// <summary>
    /// 是否被锁住
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    bool ContributeModuleIslock(GameObject item)
    {
        // The lock child's active state is the lock flag set by SetModuleInfo; an item without a
        // lock child counts as locked.
        Transform res = item.transform.Find("lock");
        if (res != null)
            return res.gameObject.activeSelf;
        return true;
    }
    #endregion
    #region event
    /// <summary>
    /// 贡献物品的封装接口
    /// </summary>
    void ContributeOnclicked(GameObject ClickItem)
    {
        //1.判断该item是否可以被打开
        if (ContributeModuleIslock(ClickItem))
        {
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("union FB tips 12"));
            return;
        }
        //2.分流
        string title = string.Empty;
        if (ClickItem != null)
            title = ClickItem.name;
        // Dispatches on the clicked object's name, so only items named as in ModuleManager open a
        // window; any other name does nothing.
        switch (title)
        {
            case "item1":
                OpenLifeTreeUI();
                break;
            case "item2":
                OpenPrayUI();
                break;
            case "item3":
                OpenUnionFBUI();
                break;
            default:
                break;
        }
    }
    #endregion
}
