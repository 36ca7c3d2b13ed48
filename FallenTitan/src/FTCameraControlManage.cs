/*
 * Keeps one shared camera state machine that owns the scene camera's transform, its base height
 * and pitch, and the set of camera behaviours it switches between. Creating it through GetInstance
 * registers the CameraType event handler, registers the six control states and enters the normal
 * state. CameraType events then switch between the normal and follow states, while the state
 * classes call back into the shared instance for the camera, interpolation and the culling mask.
 * SetSceneCameraDistance and SetSceneCameraAngle have to run before SetSceneCamera, because that
 * call places the camera from the stored values.
 */
using UnityEngine;
using System;
using ZalveFen;

public class FTCameraControlManage : StateMachine 
{
    /// <summary>
    /// Shared by every instance and changed from outside. FTTriggerCameraControl.end sets it to
    /// SmoothMove, so it stays DirectMove only until a trigger camera state first ends.
    /// </summary>
    public static FTTRigger.Attribute.CameraMoveType m_move_type = FTTRigger.Attribute.CameraMoveType.DirectMove;

    private Transform m_scene_camera;
    public Transform SceneCamera
    {
        get { return m_scene_camera; }
    }
    private float m_scene_distance;
    public float SceneDistance
    {
        get { return m_scene_distance; }
    }
    private float m_scene_angle;
    public float SceneAngle
    {
        get { return m_scene_angle; }
    }

    /// <summary>
    /// Puts the camera at world (0, distance, 0) and pitches it by the stored angle. For example,
    /// distance 20 and angle 45 give position (0, 20, 0) and Euler angles (45, 0, 0). A null
    /// transform is stored but not moved.
    /// </summary>
    public void SetSceneCamera(Transform scene_camera)
    {
        m_scene_camera = scene_camera;
        if (m_scene_camera != null)
        {
            m_scene_camera.position = new Vector3(0f, GetInstance().SceneDistance, 0f);
            m_scene_camera.localEulerAngles = new Vector3(GetInstance().SceneAngle, 0f, 0f);
        }
    }

    public void SetSceneCameraDistance(float scene_distance)
    {
        m_scene_distance = scene_distance;
    }

    public void SetSceneCameraAngle(float scene_angle)
    {
        m_scene_angle = scene_angle;
    }

    private static FTCameraControlManage m_camera_control_manage;
    /// <summary>
    /// Lazily creates the single instance on first call. The constructor then registers the event
    /// and the states, so every caller shares that one state machine.
    /// </summary>
    public static FTCameraControlManage GetInstance()
    {
        if (m_camera_control_manage == null)
        {
            m_camera_control_manage = new FTCameraControlManage();
        }
        return m_camera_control_manage;
    }

    public FTCameraControlManage()
    {
        RegisterClentEvent();
        Init();
    }

    void Init()
    {
        registerState(new FTNormalCameraControl());
        registerState(new FTFollowCameraControl());
        registerState(new FTTriggerCameraControl());           
        registerState(new FTTriggerBossCameraControl());
        registerState(new FTNPCCameraControl());
        registerState(new UnionFightCamera());

        // Starts in the normal state, so a camera state is always active before any event arrives.
        gotoState((int)TypeCameraControl.TypeNormal);
    }
    /// <summary>
    /// Runs only when the garbage collector finalizes the object, which cannot happen while the
    /// static instance field still refers to it. It walks state ids 1 through 6. Each
    /// FTCameraControl first drops its own event handlers, then the state is removed, and finally
    /// the CameraType handler is removed.
    /// </summary>
    ~FTCameraControlManage()
    {
        for (int i = 1; i < 7; ++i)
        {
            State state = getState(i);

            if (state != null)
            {
                FTCameraControl ftCameraControl = state as FTCameraControl;
                if (ftCameraControl != null)
                {
                    ftCameraControl.UnregisterCameraControl();
                }
            }

            unregisterState(i);
        }

        ClientEvent.singleton().unregisterEvent(EventId.CameraType, new ClientEvent.EventDelegate(ReceiveCameraType));
    }

    private void RegisterClentEvent()
    {
        ClientEvent.singleton().registerEvent(EventId.CameraType, new ClientEvent.EventDelegate(ReceiveCameraType));
    }

    /// <summary>
    /// Ignores events that are not EventCameraCreate. Camera types other than static and follow
    /// leave the current state unchanged.
    /// </summary>
    void ReceiveCameraType(EventId id, EventBase event_base)
    {
        EventCameraCreate event_cameracreate = event_base as EventCameraCreate;
        if (event_cameracreate == null)
        {
            return;
        }

        switch (event_cameracreate.m_camera_type)
        { 
            case FTGameRoom.Attribute.CameraType.Type_Static:
                gotoState((int)TypeCameraControl.TypeNormal);
                break;
            case FTGameRoom.Attribute.CameraType.Type_Follow:
                gotoState((int)TypeCameraControl.TypeFollow);
                break;
        }
    }     

    public override void update()
    {
        base.update();
    }

    /// <summary>
    /// Vector3.Lerp clamps speed to 0..1. A speed of 0.25 from (0,0,0) to (4,0,0) gives (1,0,0),
    /// and 1 lands on the target.
    /// </summary>
    public Vector3 InterpolationWay(Vector3 from, Vector3 to, float speed)
    {
        return Vector3.Lerp(from, to, speed);
    }

    /// <summary>
    /// Quaternion.Lerp likewise clamps speed to 0..1, so a value of 1 or more returns the target
    /// rotation.
    /// </summary>
    public Quaternion InterpolationWay(Quaternion from, Quaternion to, float speed)
    {
        return Quaternion.Lerp(from, to, speed);
    }

    public void SetCameraVisibleLayer(bool is_start)
    {
        Transform scene_camera = FTCameraControlManage.GetInstance().SceneCamera;
        if (scene_camera != null)
        {
            // Uses the first Camera found on the scene camera or its children. Without a Camera
            // the culling mask is left unchanged.
            Camera scene_command_camera = scene_camera.GetComponentInChildren<Camera>();
            if (scene_command_camera != null)
            {
                is_start = false;   //测试掩码
                if (is_start)
                {
                    scene_command_camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
                            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
                            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER)
                            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SCENE_EFF);
                }
                else
                {
                    // Restores the scene's usual mask, which is held in
                    // FTSceneMain.s_SceneCameraMask.
                    scene_command_camera.cullingMask = FTSceneMain.s_SceneCameraMask;
                }
            }
        }
    }
}
