/// <summary>
/// Trigger step that shows the boss the trigger found: the boss camera plays its entrance and
/// reports when it is done.
/// </summary>
public class MotionBossCamera : MotionCamera
{
    protected override TypeCameraControl cameraType
    {
        get { return TypeCameraControl.TypeTirggerBoss; }
    }

    protected override EventId cameraEvent
    {
        get { return EventId.TriggerBossCamera; }
    }
}
