/// <summary>
/// Trigger step that moves the scene camera to the step's cameraPos and cameraAngle; the step ends
/// when the trigger camera reports it has arrived.
/// </summary>
public class MotionCamera : MotionBase
{
    protected FTTRigger m_trigger;
    protected int m_step;

    public override void Init(FTTRigger trigger)
    {
    }

    public override void ExcuteStep(FTTRigger trigger, int step)
    {
        m_trigger = trigger;
        m_step = step;
        ClientEvent.singleton().registerEvent(EventId.TriggerCameraEnd, new ClientEvent.EventDelegate(ReceiveCameraEnd));
        FTCameraControlManage.GetInstance().gotoState((int)cameraType);
        ClientEvent.singleton().sendEvent(cameraEvent, new EventTriggerCamera(trigger, step, cameraType));
    }

    protected virtual TypeCameraControl cameraType
    {
        get { return TypeCameraControl.TypeTrigger; }
    }

    protected virtual EventId cameraEvent
    {
        get { return EventId.TriggerCamera; }
    }

    void ReceiveCameraEnd(EventId id, EventBase event_base)
    {
        EventTriggerCamera camera_end = event_base as EventTriggerCamera;
        if (camera_end == null || camera_end.m_trigger != m_trigger || camera_end.m_step != m_step)
        {
            return;
        }
        ClientEvent.singleton().unregisterEvent(EventId.TriggerCameraEnd, new ClientEvent.EventDelegate(ReceiveCameraEnd));
        GoNext(m_trigger, m_step);
    }
}
