using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// The triggers of the current scene. While a trigger plays its steps it pauses the AIs and the
/// windows that stand open; when the trigger ends they come back and another trigger may start.
/// </summary>
public class FTTRiggerGroup
{
    private static FTTRiggerGroup s_Instance = null;

    private Dictionary<int, FTTRigger> m_triggers = new Dictionary<int, FTTRigger>();
    private List<GTWindow> m_windows = new List<GTWindow>();
    private List<CharacterAi> m_paused_ai = new List<CharacterAi>();
    private int m_role_id = 0;
    private Character m_find_character = null;

    public static FTTRiggerGroup GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new FTTRiggerGroup();
        }
        return s_Instance;
    }

    private FTTRiggerGroup()
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerEnd, new ClientEvent.EventDelegate(ReceiveTriggerEnd));
    }

    /// <summary>
    /// Type id of the role the last matching trigger found.
    /// </summary>
    public int GetRoleID
    {
        get { return m_role_id; }
        set { m_role_id = value; }
    }

    public Character GetFindCharacter
    {
        get { return m_find_character; }
        set { m_find_character = value; }
    }

    public void AddTrigger(FTTRigger trigger)
    {
        m_triggers[trigger.attribute.triggerID] = trigger;
    }

    public void DeleteTrigger(int trigger_id)
    {
        m_triggers.Remove(trigger_id);
    }

    /// <summary>
    /// The trigger whose conditions were met and that is playing its steps, or null.
    /// </summary>
    public FTTRigger GetMeetConditionTrigger()
    {
        if (!FTTRigger.m_is_start)
        {
            return null;
        }
        foreach (FTTRigger trigger in m_triggers.Values)
        {
            if (trigger != null && trigger.Steps >= 0)
            {
                return trigger;
            }
        }
        return null;
    }

    /// <summary>
    /// A window opened by an NPC or a menu; it is hidden while a trigger plays.
    /// </summary>
    public void AddWindow(GTWindow window)
    {
        if (window == null || m_windows.Contains(window))
        {
            return;
        }
        m_windows.Add(window);
        if (FTTRigger.m_is_start)
        {
            window.Enable(false);
        }
    }

    /// <summary>
    /// false pauses every running AI and the windows; true lets the paused ones run again.
    /// </summary>
    public void SetAI(bool enable)
    {
        if (!enable)
        {
            FTCharacterManager.GetManager().foreachCharacter(pauseAi, null);
        }
        else
        {
            foreach (CharacterAi ai in m_paused_ai)
            {
                if (ai != null)
                {
                    ai.setEnable(true);
                }
            }
            m_paused_ai.Clear();
        }
        m_windows.RemoveAll(delegate(GTWindow window) { return window == null; });
        foreach (GTWindow window in m_windows)
        {
            window.Enable(enable);
        }
    }

    /// <summary>
    /// false takes the local player out of the player's hands: the joystick is let go and the
    /// player stops.
    /// </summary>
    public void SetControlRole(bool enable)
    {
        if (enable)
        {
            return;
        }
        FTJoyStick.GetJoyStick().Rest();
        FTPlayerLocal.Instance().stop();
    }

    private void pauseAi(Character ch, object data)
    {
        CharacterAi ai = ch.ai;
        if (ai != null && ai.enabled)
        {
            ai.setEnable(false);
            m_paused_ai.Add(ai);
        }
    }

    private void ReceiveTriggerEnd(EventId id, EventBase event_base)
    {
        FTTRigger.m_is_start = false;
        SetAI(true);
        // The last step says which camera the scene goes back to.
        EventTriggerCamera trigger_end = event_base as EventTriggerCamera;
        if (trigger_end != null)
        {
            FTCameraControlManage.GetInstance().gotoState((int)trigger_end.m_camera_type);
        }
        GTScene gt_scene = GTSceneManager.GetManager().GetCurrentScene();
        if (gt_scene != null)
        {
            gt_scene.SetAllWindowEnable(true);
        }
    }
}
