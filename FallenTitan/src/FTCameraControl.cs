using UnityEngine;

/// <summary>
/// Base of the camera control states. It keeps when the state began and where the camera is
/// heading, for the states that move the scene camera over time.
/// </summary>
public abstract class FTCameraControl : State
{
    protected float m_start_time = 0f;
    protected bool m_is_start = false;
    protected bool m_is_end = false;
    protected Vector3 m_target_pos = Vector3.zero;
    protected Vector3 m_target_angle = Vector3.zero;

    public FTCameraControl(TypeCameraControl type)
        : base((int)type)
    {
    }

    /// <summary>
    /// Called when the manager drops the state; states that listen to events stop here.
    /// </summary>
    public virtual void UnregisterCameraControl()
    {
    }

    public override void begin()
    {
        m_start_time = Time.time;
        m_is_start = true;
        m_is_end = false;
    }

    public override void end()
    {
    }

    public override void update()
    {
    }

    /// <summary>
    /// Where the scene camera stands to look at pos from the scene's distance and angle.
    /// </summary>
    protected static Vector3 viewPosition(Vector3 pos)
    {
        FTCameraControlManage manage = FTCameraControlManage.GetInstance();
        return pos + Quaternion.Euler(manage.SceneAngle, 0f, 0f) * new Vector3(0f, 0f, -manage.SceneDistance);
    }
}
