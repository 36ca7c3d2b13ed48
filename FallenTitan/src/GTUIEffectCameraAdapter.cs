using UnityEngine;

/// <summary>
/// Puts the camera of a window's effect right above or right below the window's interface
/// camera, so the effect shows over the interface or behind it.
/// </summary>
public class GTUIEffectCameraAdapter : MonoBehaviour
{
    public void SetCameraDepthBigOneToUI(bool bigOne)
    {
        Camera effectCamera = GetComponentInChildren<Camera>();
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (effectCamera == null || window == null)
        {
            return;
        }
        UICamera uiCamera = window.GetComponentInChildren<UICamera>();
        if (uiCamera == null || uiCamera.GetComponent<Camera>() == effectCamera)
        {
            return;
        }
        effectCamera.depth = uiCamera.GetComponent<Camera>().depth + (bigOne ? 1 : -1);
    }
}
