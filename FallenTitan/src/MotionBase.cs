/// <summary>
/// One step of a trigger's sequence. A step that ends starts the step linked after it, or ends
/// the trigger when it is the last.
/// </summary>
public abstract class MotionBase
{
    public bool Is_Start = false;
    public bool Is_End = true;
    public float m_start_time = 0f;
    public float m_end_time = 0f;
    public MotionBase m_last_motion = null;

    public abstract void Init(FTTRigger trigger);

    public abstract void ExcuteStep(FTTRigger trigger, int step);

    /// <summary>
    /// Marks this step ended and goes on to the next one.
    /// </summary>
    protected void GoNext(FTTRigger trigger, int step)
    {
        Is_End = true;
        m_end_time = UnityEngine.Time.time;
        if (m_last_motion != null)
        {
            m_last_motion.Init(trigger);
            m_last_motion.ExcuteStep(trigger, step + 1);
        }
        else
        {
            ClientEvent.singleton().sendEvent(EventId.TriggerEnd, new EventTriggerCamera(trigger, step));
        }
    }
}
