/*
 * Camera state that frames a clicked NPC. A ClickNpc event records the NPC and computes a target
 * pose in front of it, or beside it for listed type ids, then switches the shared state machine
 * into this state. begin saves the camera's starting pose, turns off role control, switches the
 * visible layers and restarts a timer. update advances that timer, whose tick returns the machine
 * to the normal state, and raises either ClickNpcEnd or a per-frame camera-moved event. end clears
 * the NPC, restores the layers and stops the timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class FTNPCCameraControl : FTCameraControl 
{
    private Character m_click_npc;
    private Quaternion m_TargetQuaternion;
    private Quaternion m_SourceQuaternion;
    private Vector3 m_sourcePosition;
    private Vector3 m_targetPosition;
    private float m_distance = 5f;

    /// <summary>
    /// Maps NPC type ids to a camera distance that replaces the default of 5.
    /// </summary>
    private Dictionary<int, float> m_change_distance;            
    Vector3 m_direction;
    /// <summary>
    /// Type ids in this set are framed from the NPC's left side instead of its front.
    /// </summary>
    Dictionary<int, bool> m_change_direction;
    private Timer m_timer;

    public FTNPCCameraControl() : base(TypeCameraControl.TypeClickNpc)
    {
        m_timer = new Timer(10);
        // When the timer fires, OutOfTime runs and the camera falls back to the normal state.
        m_timer.tick += OutOfTime;
        ClientEvent.singleton().registerEvent(EventId.ClickNpc, new ClientEvent.EventDelegate(ReceiveClickNpc));

        //特殊需求的摄像机NPC
        m_change_distance = new Dictionary<int, float>();
        m_change_distance.Add(1105009,3f);
        m_change_direction = new Dictionary<int, bool>();
        m_change_direction.Add(1105017, true);
        m_change_direction.Add(1106028, true);
        m_change_direction.Add(1105019, true);
        m_change_direction.Add(1105007, true);
		m_change_direction.Add(1105008, true);
        
    }

    /// <summary>
    /// Removes the ClickNpc handler as well as whatever the base class unregisters.
    /// </summary>
    public override void UnregisterCameraControl()
    {
        base.UnregisterCameraControl();
        ClientEvent.singleton().unregisterEvent(EventId.ClickNpc, new ClientEvent.EventDelegate(ReceiveClickNpc));
    }

    public override void begin()
    {
        base.begin();

        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera != null)
        {
            // Captures the camera's starting pose at entry. By this point ReceiveClickNpc has
            // already filled in the target.
            m_SourceQuaternion = scene_camera.gameObject.transform.rotation;
            m_sourcePosition = scene_camera.gameObject.transform.position;
        }

        FTTRiggerGroup.GetInstance().SetControlRole(false);
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(true);

        //加入十秒倒计时 防止动画进行时，下一个动作已经半截进行  
        if (m_timer != null)
        {
            m_timer.Restart();
        }  
    }

	private void OutOfTime()
    {
        FTCameraControlManage.GetInstance().gotoState((int)TypeCameraControl.TypeNormal);
        if (m_timer != null)
        {
            m_timer.Stop();
        }
    }

    public override void end()
    {
        base.end();
        m_click_npc = null;
        FTCameraControlManage.GetInstance().SetCameraVisibleLayer(false);
        if (m_timer != null)
        {
            m_timer.Stop();
        }
    }

    void ReceiveClickNpc(EventId id, EventBase event_base)
    {
        if (event_base == null || event_base.ch == null)
        {
            return;
        }

        Character click_npc = event_base.ch;
        m_click_npc = click_npc;

        // The distance is reset to 5 for every click, so an override does not carry over to the
        // next NPC.
        if (m_change_distance.ContainsKey(m_click_npc.typeId))
        {
            m_distance = m_change_distance[m_click_npc.typeId];
        }
        else
        {
            m_distance = 5f;
        }

        if (m_change_direction.ContainsKey(m_click_npc.typeId))
        {
            m_direction = -click_npc.bodyObj.gameObject.transform.right;
            // Turns the NPC 90 degrees, reads its rotation as the camera target, then turns it
            // back. The net change to the NPC within this call is zero.
            click_npc.bodyObj.gameObject.transform.Rotate(Vector3.up, 90f, Space.Self);
            m_TargetQuaternion = click_npc.bodyObj.gameObject.transform.rotation;
            click_npc.bodyObj.gameObject.transform.Rotate(Vector3.down, 90f, Space.Self);
        }
        else
        { 
            m_direction = click_npc.bodyObj.gameObject.transform.forward;
            // Rotating 180 degrees gives a rotation facing the NPC. The second 180-degree turn
            // completes a full turn and leaves the NPC as it was.
            click_npc.bodyObj.gameObject.transform.Rotate(Vector3.up, 180f, Space.Self);
            m_TargetQuaternion = click_npc.bodyObj.gameObject.transform.rotation;
            click_npc.bodyObj.gameObject.transform.Rotate(Vector3.up, 180f, Space.Self);
        }

        // For an NPC at (0,0,0) facing +z with height 2 and distance 5, the target is (0, 1.5, 5).
        m_targetPosition = click_npc.bodyObj.transform.position + (m_direction * m_distance);
        m_targetPosition.y = m_targetPosition.y + click_npc.height * 0.75f;

        // The target is computed before switching state, so begin and update see the new values.
        FTCameraControlManage.GetInstance().gotoState((int)TypeCameraControl.TypeClickNpc);
    }

    public override void update()
    {
        if (m_timer != null)
        {
            // The timer only advances while this state is updated, so the fallback happens only
            // while it is active.
            m_timer.Update();
        }

        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera != null && m_click_npc != null && m_click_npc != null)
        {
            GameObject click_npc = m_click_npc.bodyObj;
            if (click_npc != null)
            {
                bool is_direct = true;
                // With is_direct true, speed is 1 and the interpolation block is skipped.
                float speed = is_direct ? 1f : GTDialog.mTweenCurve.Evaluate((Time.time - m_start_time) * 0.6f);
                if (!is_direct)
                {
                    scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(m_sourcePosition, m_targetPosition, speed);
                    scene_camera.rotation = FTCameraControlManage.GetInstance().InterpolationWay(m_SourceQuaternion, m_TargetQuaternion, speed);
                }
                
                // Sends ClickNpcEnd once while m_is_start is set. Every later frame sends
                // SceneCameraMoveByPlayerLocal instead.
                if (speed >= 0.99f && m_is_start)
                {
                    m_is_start = false;
                    
                    ClientEvent.singleton().sendEvent(EventId.ClickNpcEnd, new EventBase(m_click_npc));
                }
                else
                {
                    ClientEvent.singleton().sendEvent(EventId.SceneCameraMoveByPlayerLocal, new EventBase());
                }
            } 
        }
    }
}
