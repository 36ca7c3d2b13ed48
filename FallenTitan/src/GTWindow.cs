/*
 * Places a UI window in a stacking layer: enabling it moves it toward the camera by layer, raises
 * its camera depth and turns UI event receiving on, while disabling resets these. Windows sort
 * highest layer first, and destroying one unloads its dependent assets.
 */
using UnityEngine;
using ZalveFen;
public class GTWindow : MonoBehaviour{
	public enum WindowLayer{
		Base = 0,
		Window,
    	SubWindow,
		GrandsonWindow,
		Dialog,
		Info,
		Loading,
		DroppedReconnection
	}
	public WindowLayer winLayer; 
    public GTScene scene;
    public bool stopBackLayerEvent = true;
	
	public void SetImageButtonDelegate(GTUIImageButton.Delegate del)
    {
 		GTUIImageButton[] imageBtns = gameObject.GetComponentsInChildren<GTUIImageButton>(true);
        foreach (GTUIImageButton btn in imageBtns)
        {
            btn.SetDelegate(del); 
        }
    }
	public void SetCameraClearFlags(CameraClearFlags flag)
	{
		Camera cam = gameObject.GetComponentInChildren<Camera>() ;
		cam.clearFlags = flag ;
    }
	public void Enable(bool enable)
	{
        if(enable)
        {
            // Higher layers sit nearer: Dialog (4) goes to z = -20, Base to z = -4.
            transform.position = -4 * ((int)winLayer + 1) * Vector3.forward;
        }
        else
        {
            transform.position = Vector3.zero;
        }
        Camera cam = gameObject.GetComponentInChildren<Camera>();
        // Without a camera the event mask stays unchanged.
        if(cam == null)
        {
            return;
        }
        if (cam.transform.parent.name != "prompt")
        {
            cam.enabled = enable;
        }
		// Each layer adds 100, so Dialog (4) gets base + 400 and renders above Window (1) at base
		// + 100.
		cam.depth = GTWindowManager.UI_CAMERA_DEPTH_BASE + (int)winLayer * 100;
        RecieveEvent(enable);
	}
    public void RecieveEvent(bool recv)
    {
        // Unity's overloaded equality treats a destroyed component as null.
        if (this == null)
        {
            return;
        }
        UICamera[] cams = gameObject.GetComponentsInChildren<UICamera>(true);
        foreach (UICamera cam in cams)
        {
            cam.eventReceiverMask = recv ? GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MYUI) : 0;
        }
    }
	
	public static int Comparision(GTWindow x, GTWindow y)
	{ 
		// Descending order: higher layers come first.
		return (int)y.winLayer - (int)x.winLayer; 
	}


    protected virtual void OnDestroy()
    {
        Helper.Log("ondestroy");
        GTWindowManager.UnloadDependAssets(this);
    }
}
