using PBMessage;
using ZalveFen;
using FallenTitan;
using UnityEngine;
/// <summary>
/// Model for the gold-pig trial. It has no network handlers and only opens the result window.
/// </summary>
public class BoxFBModel : BaseModel {              //金猪试炼返回界面
	public BoxFBModel()
        : base(Model_Type.Model_BoxFB)
		
	{
		initNetwork();
	}
    public override void Start()
    {
        base.Start();
    }


#region 初始化网络
	public override void initNetwork() {
	}
    private void OpenResultPanel()
    {
        GTScene s = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(s, "ui/scene_fb_battle/goldFB/GoldFB_battleResult", GTWindow.WindowLayer.SubWindow, typeof(BoxFB_ResultWindow));
    }

#endregion
}
