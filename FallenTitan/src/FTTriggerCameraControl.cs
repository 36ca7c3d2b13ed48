/*
 * Camera state that drives the scene camera through the positions and angles listed on a trigger's
 * attribute for the current step. The TriggerCamera event stores the trigger and step and restarts
 * the timing. Each update parses that step's position and angle strings and either eases or snaps
 * to them, depending on the step's move type. When both position and angle are judged reached it
 * sends TriggerCameraEnd once. end re-arms m_is_start and sets the shared move type to SmoothMove.
 */
using UnityEngine;

public class FTTriggerCameraControl : FTCameraControl 
{
    private EventTriggerCamera m_trigger_camera;

    public FTTriggerCameraControl() :base(TypeCameraControl.TypeTrigger)
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerCamera, new ClientEvent.EventDelegate(ReceiveTriggerCamera));
    }

    public override void UnregisterCameraControl()
    {
        base.UnregisterCameraControl();
        ClientEvent.singleton().unregisterEvent(EventId.TriggerCamera, new ClientEvent.EventDelegate(ReceiveTriggerCamera));
    }

    public override void begin()
    {
        base.begin();
    }

    public override void end()
    {
        base.end();
        m_trigger_camera = null;
        // Re-arms the one-shot end event so the next activation can send it.
        m_is_start = true;
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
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
            m_trigger_camera = event_trigger_camera;
        }
        // Restarts the easing clock and re-arms the end event even when the cast above fails. In
        // that case the previous trigger data is kept.
        m_start_time = Time.time;
        m_is_start = true;
    }
    

    public override void update()
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera != null && m_trigger_camera != null && m_trigger_camera.m_trigger != null)
        { 
            // The curve input is elapsed time times frame time. For example, 2 s at 0.016 s per
            // frame evaluates the curve at 0.032.
            float speed = GTDialog.mTweenCurve.Evaluate((Time.time - m_start_time) * Time.deltaTime);

            // cameraPos, cameraMoveType and cameraAngle are all indexed by m_step, so each list
            // needs an entry for that step.
            m_target_pos = Helper.stringToVector3(m_trigger_camera.m_trigger.attribute.cameraPos[m_trigger_camera.m_step]);
            
           
            FTTRigger.Attribute.CameraMoveType type =  m_trigger_camera.m_trigger.attribute.cameraMoveType[m_trigger_camera.m_step];
            if (type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
            {
                scene_camera.transform.localPosition = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.transform.localPosition, m_target_pos, speed);
            }
            else
            {
                scene_camera.transform.localPosition = m_target_pos;
            }

            bool is_pos_end = Helper.JudgeIsEnd(scene_camera.localPosition, m_target_pos, false, 0.5f);

            Quaternion source_angle = Quaternion.Euler(scene_camera.localEulerAngles);
            m_target_angle = Helper.stringToVector3(m_trigger_camera.m_trigger.attribute.cameraAngle[m_trigger_camera.m_step]);
            // Wraps each component into one turn. C# % keeps the sign, so 370 becomes 10 and -30
            // stays -30.
            m_target_angle.Set(m_target_angle.x % 360, m_target_angle.y % 360, m_target_angle.z % 360);
            Quaternion target_angle = Quaternion.Euler(m_target_angle);

            if (type == FTTRigger.Attribute.CameraMoveType.SmoothMove)
            {
                // Eases from the current rotation each frame, so the remaining gap shrinks every
                // frame until the end check passes.
                scene_camera.localRotation = FTCameraControlManage.GetInstance().InterpolationWay(source_angle, target_angle, speed);
            }
            else
            { 
                scene_camera.localRotation = target_angle;
            }

            // Passing true here asks Helper.JudgeIsEnd to compare the Euler angles, with 0.5 as
            // the tolerance argument.
            bool is_angle_end = Helper.JudgeIsEnd(scene_camera.localEulerAngles, m_target_angle, true, 0.5f);

            m_is_end = is_pos_end && is_angle_end;
            if (m_is_end && m_is_start)
            {
                // Both flags are cleared so the end event is sent only once until the next
                // TriggerCamera event or end re-arms it.
                m_is_end = false;
                m_is_start = false;
                ClientEvent.singleton().sendEvent(EventId.TriggerCameraEnd, new EventTriggerCamera(m_trigger_camera.m_trigger, m_trigger_camera.m_step));
            }
        }
    }
}
