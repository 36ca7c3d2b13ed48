/*
 * UIMain is a lazily created singleton whose tables are static: one click callback per unlockable
 * system and one callback for the return key. UIMainButtonClick sits on a main-screen button and
 * ignores clicks while ChannelManage reports is_endFb. Otherwise it forwards its system type to
 * notifyButtonClick, which runs the callback only when Guide_Model reports the system unlocked.
 * When a callback ran, the button broadcasts FunUIOpenedInMailHall and tells the guide model. The
 * open-window sound plays for every type except backpack and equip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIMain
{
    public delegate void OnUIMainButtonClick();

    /// <summary>
    /// Each key holds a list, but registration keeps it at one callback.
    /// </summary>
    static Dictionary<SYSTEM_UNLOCK_LIST, List<OnUIMainButtonClick>> m_ButtonEvent;
    static List<OnUIMainButtonClick> m_BtnReturn;      //按Esc触发的回调向量表
    static UIMain m_Instance;

    public static UIMain getInstance()
    {
        if (m_Instance == null) m_Instance = new UIMain();
        return m_Instance;
    }

    public void registerButtonClick(SYSTEM_UNLOCK_LIST buttontype, OnUIMainButtonClick click)
    {
        if (m_ButtonEvent == null)
        {
            m_ButtonEvent = new Dictionary<SYSTEM_UNLOCK_LIST, List<OnUIMainButtonClick>>();
        }
        List<OnUIMainButtonClick> oList;
        m_ButtonEvent.TryGetValue(buttontype, out oList);
        // A registration always replaces the list, so only the last callback for a type stays.
        if (oList == null)
        {
            oList = new List<OnUIMainButtonClick>();
            oList.Add(click);
            m_ButtonEvent.Add(buttontype, oList);
        }
        else
        {
            m_ButtonEvent.Remove(buttontype);
            oList = new List<OnUIMainButtonClick>();
            oList.Add(click);
            m_ButtonEvent.Add(buttontype, oList);
        }
    }
    public void RegisterReturnButtonClick(OnUIMainButtonClick click)
    {
        if (click == null) return;
        if (m_BtnReturn == null)
        {
            m_BtnReturn = new List<OnUIMainButtonClick>();
        }
        // Registering a different callback drops the current one; the same callback again changes
        // nothing, and null is ignored.
        if (!m_BtnReturn.Contains(click))
        {
            m_BtnReturn.Clear(); //使用了背包后，回到主城按Esc关闭了背包又会开启角色信息,只能响应最前面的一个
            m_BtnReturn.Add(click);
        }
    }

    public void UnRegisterReturnButtonClick()
    {
        if (m_BtnReturn != null)
            m_BtnReturn.Clear();
    }

    /// <summary>
    /// Removes the whole entry for the type, whatever click is passed.
    /// </summary>
    public void unregisterButtonClick(SYSTEM_UNLOCK_LIST buttontype, OnUIMainButtonClick click)
    {
        if (!DictionaryExist())
        {
            Helper.LogError("You don't regist button click event!");
            return;
        }
        if (m_ButtonEvent.ContainsKey(buttontype))
        {
            m_ButtonEvent.Remove(buttontype);
        }
    }

    public bool NotifyReturnBtnClick()
    {
        // Returns true when the list has entries, even if they are null.
        if (m_BtnReturn == null || m_BtnReturn.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < m_BtnReturn.Count; i++)
        {
            OnUIMainButtonClick eve = m_BtnReturn[i];
            if (eve != null)
            {
                eve();
            }
        }
        return true;
    }

    public bool notifyButtonClick(SYSTEM_UNLOCK_LIST buttontype)
    {
        bool bNextEvent = false;
        // With no registered types, it logs an error and returns false; a locked system also
        // returns false before any callback.
        if (!DictionaryExist())
        {
            Helper.LogError("You don't regist button click event!"); return false;
        }
        bool CanOpen = Guide_Model.SystemIsUnlock((int)buttontype,true);//检查该系统是否解锁
        if (!CanOpen)
            return false;

        List<OnUIMainButtonClick> oList;
        m_ButtonEvent.TryGetValue(buttontype, out oList);
        if (oList != null)
        {
            for (int i = 0; i < oList.Count; i++)
            {
                oList[i]();
                bNextEvent = true;
			}
		}
        // True only when at least one callback ran.
        return bNextEvent;
    }

    bool DictionaryExist()
    {
        return !(m_ButtonEvent == null || m_ButtonEvent.Count == 0);
    }

    public bool HasDelegate(SYSTEM_UNLOCK_LIST ul)
    {
        if (!DictionaryExist())
            return false;
        if (!m_ButtonEvent.ContainsKey(ul))
            return false;
        List<OnUIMainButtonClick> list = m_ButtonEvent[ul];
        return !(list == null || list.Count == 0);
    }
}

public class UIMainButtonClick : MonoBehaviour
{
    public SYSTEM_UNLOCK_LIST m_ButtonType;

	BaseModel model;

    public int opNum = 0;

    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
    }

    public void OnClick()
    {
        GToken.GTokenController.GetInstance().SendunFulfillExchange();
        // When set, nothing after the exchange call runs, not even the sound.
        if (ChannelManage.GetInterface().is_endFb)
        {
            return;
        }
        bool bShow = UIMain.getInstance().notifyButtonClick(m_ButtonType);
        if (bShow)
        {
            ClientEvent.singleton().sendEvent(EventId.FunUIOpenedInMailHall, null);

            if (model != null)
            {
                model.notifyfunction("ClickMainUIFunNeedSave", m_ButtonType);
            }
        }

        // The sound plays whether or not a callback ran.
        if (m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_BACKPACK && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_EQUIP)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
    }
}
