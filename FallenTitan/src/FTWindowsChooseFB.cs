/*
 * Dungeon selection window; its return button closes the window and sends the player back to the
 * entrance.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
public class FTWindowsChooseFB : GTWindow {
	public static GTWindow mUI;
    public int chapterId;
	public int diffcultLv = -1;
	public int nowFB_Id;
	public bool is_go = false;

	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	public void GTUIImageButtonOnClick(GameObject obj)
	{
		// Only the button named "return" is handled; other clicks are ignored.
		if(obj.name == "return")
        {
            CloseWindows();
            FTPlayerLocal.Instance().backToEntrance();
        }
	}
	// Use this for initialization
	void Start () {
		LoadUI();

	}

	void LoadUI(){
		//GUI setting
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}

	public void CloseWindows()
	{
		Wait.stopWait("ui/scene_chooseFB/ui");
		GTWindow mUI = this;
		GTWindowManager.CloseWindow(ref mUI);
	}
}
