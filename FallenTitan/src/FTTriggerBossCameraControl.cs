/*
 * Camera state that flies toward a boss found through a trigger. A TriggerBossCamera event stores
 * the trigger data, and update then plays the boss's "enter" animation once, eases the camera
 * toward a point above and behind the boss, and aims at it. When the camera is close enough it
 * raises TriggerCameraEnd once. end clears the stored trigger and animation, so the next
 * activation starts over.
 */
using UnityEngine;

public class FTTriggerBossCameraControl : FTCameraControl 
{
    private EventTriggerCamera m_trigger_camera;
    private Animation m_boss_animation = null;

    public FTTriggerBossCameraControl() : base(TypeCameraControl.TypeTirggerBoss)
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerBossCamera, new ClientEvent.EventDelegate(ReceiveTriggerCamera));
    }

    public override void UnregisterCameraControl()
    {
        base.UnregisterCameraControl();
        ClientEvent.singleton().unregisterEvent(EventId.TriggerBossCamera, new ClientEvent.EventDelegate(ReceiveTriggerCamera));
    }

    public override void begin()
    {
        base.begin();
    }

    public override void end()
    {
        base.end();
        // Clearing the cached animation lets the next activation play "enter" again.
        m_trigger_camera = null;
        m_boss_animation = null;
    }

    void ReceiveTriggerCamera(EventId id, EventBase event_base)
    {
        if (event_base == null)
        {
            return;
        }

        EventTriggerCamera event_trigger_camera = event_base as EventTriggerCamera;
        if (event_trigger_camera != null)
        {
            // Only stores the data; this handler does not switch states itself.
            m_trigger_camera = event_trigger_camera;
        }
    }

    public override void update()
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera != null && m_trigger_camera != null && m_trigger_camera.m_trigger != null)
        {
            Character npc = m_trigger_camera.m_trigger.FindCharacter;
            if (npc != null && npc.ai != null)
            {
                // Searches for an Animation until one is found, then plays "enter" only on that
                // first find.
                if (m_boss_animation == null)
                {
                    m_boss_animation = npc.ai.transform.GetComponentInChildren<Animation>();
                    if (m_boss_animation != null)
                    {                        
                        m_boss_animation.Play("enter");
                    }
                }

                // Multiplies the curve value by the frame time, so each frame closes only a
                // fraction of the gap. For example, a curve value of 1 at 60 fps moves the camera
                // about 1.7% of the remaining distance.
                float speed = GTDialog.mTweenCurve.Evaluate(Time.time - m_start_time) * Time.deltaTime;
				if(npc.typeId == 1209048)
				{
                	// Type 1209048 gets twice the height offset. Both branches place the camera 8
                	// units along world +z from the boss.
                	m_target_pos.Set(npc.ai.transform.position.x, npc.ai.transform.position.y + npc.height * 2f, npc.ai.transform.position.z + 8f);
				}else
				{
                	m_target_pos.Set(npc.ai.transform.position.x, npc.ai.transform.position.y + npc.height *1f, npc.ai.transform.position.z + 8f);
				}

                scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.position, m_target_pos, speed);                
                // Aims at the boss, then adds a 10-degree tilt about the camera's local left axis.
                scene_camera.LookAt(npc.ai.transform);
                scene_camera.Rotate(Vector3.left, 10f);                

                bool pos_end = Helper.JudgeIsEnd(m_target_pos, scene_camera.position, false, 0.5f);
                // m_is_start keeps the end event to one send per activation.
                if (pos_end && m_is_start)
                {
                    m_is_start = false;
                    ClientEvent.singleton().sendEvent(EventId.TriggerCameraEnd, new EventTriggerCamera(m_trigger_camera.m_trigger, m_trigger_camera.m_step));
                }
            }
        }
    }
}
