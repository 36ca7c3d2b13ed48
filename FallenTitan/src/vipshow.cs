/*
 * Keeps the nearest parent UIPanel facing opposite the scene camera's forward direction. It sets
 * this once in Start, then every frame while both transforms exist.
 */
using UnityEngine;
public class vipshow : MonoBehaviour {

    Transform m_camera;
    Transform m_obj;
	void Start ()
    {
        m_camera = FTSceneManager.GetManager().getMainScene().getSceneCamera().transform;
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        m_obj = panel.transform;
        m_obj.transform.forward = -m_camera.transform.forward;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (null != m_obj && null != m_camera)
        {
            m_obj.forward = -m_camera.forward;
        }
	}
}
