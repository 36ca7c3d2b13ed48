using UnityEngine;
using FallenTitan;

/// <summary>
/// The usual camera: it stands at the scene's distance and angle from the local player.
/// </summary>
public class FTNormalCameraControl : FTCameraControl
{
    public FTNormalCameraControl() : base(TypeCameraControl.TypeNormal)
    {
    }

    public override void update()
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera == null || FTPlayerLocal.Instance().obj == null)
        {
            return;
        }
        scene_camera.position = viewPosition(FTPlayerLocal.Instance().pos);
    }
}
