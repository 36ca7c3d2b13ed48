using PBMessage;
using ZalveFen;
using FallenTitan;
using UnityEngine;
/// <summary>
/// Model for the gold-pig trial. It has no network handlers: its button enters the trial's copy and
/// it opens the result window.
/// </summary>
public class BoxFBModel : BaseModel {              //金猪试炼返回界面
	public BoxFBModel()
        : base(Model_Type.Model_BoxFB)
		
	{
		initNetwork();
	}
    /// <summary>
    /// The trial's copy and chapter; its button (NPG_BOXCOPY) asks the dungeon model to enter it.
    /// </summary>
    private const int BOX_COPY_ID = 1901;
    private const int BOX_CHAPTER_ID = 19;

    public override void Start()
    {
        base.Start();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BOXCOPY, OpenBoxCopy);
    }

    private void OpenBoxCopy()
    {
        GM_BattlePVE_Request request = new GM_BattlePVE_Request();
        request.PVESceneID = BOX_COPY_ID;
        request.chapterid = BOX_CHAPTER_ID;
        request.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        model.RequestOpenBoxCopy(request);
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
