/*
 * On screens wider than 3:2, divides the assigned camera's field of view by the aspect ratio over
 * 1.5; otherwise the field of view stays unchanged.
 */
using UnityEngine;

public class PiantouScale : MonoBehaviour {

    public Camera m_Camera;
    // Use this for initialization
    void Start()
    {
        if (m_Camera != null)
        {
            float aspectRatioAddjust = (float)Screen.width / (float)Screen.height / 1.5f;
            if (aspectRatioAddjust > 1.0f)
            {
                m_Camera.fieldOfView = m_Camera.fieldOfView / aspectRatioAddjust;
            }
        }
    }
}
