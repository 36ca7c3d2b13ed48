/*
 * Window whose "button_return" button closes it; on disable it sets the camera back to smooth
 * movement, sends it to state 1 and raises the NPC-return event.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowVipMachine : GTWindow {
	private GTWindow mUI;
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public FTWindowVipMachine()
	{
	}

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            GTWindow tmp = this;
            GTWindowManager.CloseWindow(ref tmp);
        }
    }
	
	// Use this for initialization
	void Start () {
        LoadUI();
	}

    void OnDisable()
    {
        // OnDisable runs whenever the window is disabled, so closing it any way restores the
        // camera.
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
        FTCameraControlManage.GetInstance().gotoState(1);
        ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
    }

	private void LoadUI()
	{
		imageButtonDelegate.onClick= GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
