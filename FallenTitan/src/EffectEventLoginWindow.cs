/*
 * Fits the viewport on this object to the screen height divided by FTSceneManager.screenScale. It
 * then hooks the sibling PanelServer's alpha tween so that, once it finishes, ShowPanelServer
 * calls SetCameraDepthBigOneToUI(false) on this object's GTUIEffectCameraAdapter.
 */
using UnityEngine;


public class EffectEventLoginWindow : MonoBehaviour
{
    void Start()
    {
        UIViewport panel = this.gameObject.GetComponent<UIViewport>();
        if (panel != null)
        {
            panel.fullSize = (float)Screen.height / FTSceneManager.screenScale;
        }

        GameObject Panel_server = this.transform.parent.Find("Camera/PanelServer").gameObject;
        TweenAlpha tAs = Panel_server.GetComponent<TweenAlpha>();
        if (tAs != null)
        {
            tAs.eventReceiver = this.gameObject;
            // The tween finds the callback by this method name string, so renaming ShowPanelServer
            // silently breaks the hookup.
            tAs.callWhenFinished = "ShowPanelServer";
        }

    }
    public void ShowPanelServer(UITweener tween)
    {
        GameObject Anchor_center = this.gameObject;
        if (Anchor_center == null)
        {
            return;
        }

        GTUIEffectCameraAdapter effect = Anchor_center.GetComponent<GTUIEffectCameraAdapter>();
        if (effect == null)
        {
            return;
        }

        effect.SetCameraDepthBigOneToUI(false);
    }
}
