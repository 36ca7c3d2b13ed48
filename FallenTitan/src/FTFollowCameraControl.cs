using UnityEngine;
using FallenTitan;

/// <summary>
/// The follow camera of rooms that ask for it: it eases toward its place behind the local player
/// instead of jumping there.
/// </summary>
public class FTFollowCameraControl : FTCameraControl
{
    private static readonly float s_FollowSpeed = 5f;

    public FTFollowCameraControl() : base(TypeCameraControl.TypeFollow)
    {
    }

    public override void update()
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera == null || FTPlayerLocal.Instance().obj == null)
        {
            return;
        }
        m_target_pos = viewPosition(FTPlayerLocal.Instance().pos);
        scene_camera.position = FTCameraControlManage.GetInstance().InterpolationWay(scene_camera.position, m_target_pos, Time.deltaTime * s_FollowSpeed);
    }
}
