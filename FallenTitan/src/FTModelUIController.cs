/*
 * A component on a model that creates a child "ui" object above it with a pixel-perfect UIRoot
 * beneath, and keeps the owning object. getOwner returns that owner as T when T is its exact type
 * or one of its two nearest base types. Each frame it only updates m_AttriShow, which Start
 * clears. FaceUIToCamera and ScaleUIToCamera turn and scale the ui object relative to the scene
 * camera.
 */
using System;
using UnityEngine;
using FallenTitan;

public class FTModelUIController : MonoBehaviour
{
    object m_Owner;
    Transform m_Ui;
    float m_LastDis;
    Transform m_StandardUi;
    ShowAttriChange m_AttriShow;

    public FTModelUIController()
    {
    }

    /// <summary>
    /// Calling this before InitUI throws, because m_Owner is still null. For a class C derived from
    /// B derived from A, T can be C, B or A; an interface or any deeper base returns null.
    /// </summary>
    public T getOwner<T>() where T : class
    {
        if (typeof(T) == m_Owner.GetType())
        {
            return m_Owner as T;
        }
        if (typeof(T) == m_Owner.GetType().BaseType)
        {
            return m_Owner as T;
        }
        if (typeof(T) == m_Owner.GetType().BaseType.BaseType)
        {
            return m_Owner as T;
        }
        return null;
    }

    public void InitUI(System.Object o, float height)
    {
        // With a null owner no ui object is made, and the camera methods return early.
        if (o == null) return;

        m_Owner = o;
        GameObject uiObj = new GameObject("ui");
        m_Ui = uiObj.transform;
		uiObj.transform.parent = transform;
		uiObj.transform.localPosition = new Vector3(0, height + 0.5f, 0);
		uiObj.transform.localScale = new Vector3(FTPlayerLocal.UILocalScale, FTPlayerLocal.UILocalScale, 1);

        // 添加一个UIRoot
        GameObject rootObj = new GameObject("root");
        rootObj.transform.parent = uiObj.transform;
        rootObj.transform.localPosition = Vector3.zero;
        UIRoot root = rootObj.AddComponent<UIRoot>();
        root.scalingStyle = UIRoot.Scaling.PixelPerfect;

        if (m_Owner == FTPlayerLocal.Instance())
        {
        }
    }

    private string getActiveObj(Type type)
    {
        if (type == typeof(Npc))
        {
            return "npc";
        }
        // Matches a type whose direct base is Player, not Player itself.
        if (type.BaseType == typeof(Player))
        {
            return "player";
        }
        if (type == typeof(Monster))
        {
            return "monster";
        }
        if (type == typeof(FTDropItem))
        {
            return "item";
        }
        return string.Empty;
    }

    void FaceUIToCamera()
    {
        if (m_Ui == null) return;

        Camera cam = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        if (cam == null) return;

        float angle = Vector3.Angle(m_Ui.forward, cam.transform.forward);
        // Skips reorienting while the ui already faces within 5° of the camera.
        if (angle < 5)
            return;
        m_Ui.forward = cam.transform.forward;
    }

    // 是否显示该model的信息
    public void setEnable(bool b)
    {
        // Finds the child by name, so it throws if InitUI has not created it.
        Transform tran = transform.Find("ui");
        tran.gameObject.SetActive(b);
    }

    void ScaleUIToCamera()
    {
        if (m_Ui == null) return;

        Camera cam = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        if (cam == null) return;

        // The local player's ui is the size reference, looked up on first use.
        if (m_StandardUi == null)
        {
            if (FTPlayerLocal.Instance().obj == null)
                return;
            m_StandardUi = FTPlayerLocal.Instance().obj.transform.Find("ui");
            if (m_StandardUi == null) return;
        }

        float dis = (m_Ui.position - cam.transform.position).magnitude;
        // Rescales only after the distance has changed by at least 0.5 since the last rescale;
        // m_LastDis starts at 0.
        if (Math.Abs(dis - m_LastDis) < 0.5f)
            return;

        float standardDis = (m_StandardUi.position - cam.transform.position).magnitude;

        // The scale is proportional to distance, so distant models keep roughly the same on-screen
        // size. At distance 20 against a reference of 10 the scale is 7.4; at equal distances it
        // is 3.7.
        float scale = 3.7f * dis / standardDis;
        m_Ui.localScale = new Vector3(scale, scale, 1);
        m_LastDis = dis;
    }

    public void Start()
    {
        m_AttriShow = null;
    }

    void Update()
    {
        if(m_AttriShow != null)
        {
            m_AttriShow.update();
        }
    }
}
