/*
 * Detail panel whose skip action jumps to the screen for the fight data source set through
 * SetKind. ClickSkip switches on that kind. For role, equipment and fashion, it jumps straight
 * through the bag model and closes the panel. For the other handled kinds, it asks UIMain or
 * SecondUI to open a system and closes only when that call returns true. Closing plays a sound and
 * closes the enclosing GTWindow, if there is one. Further public helpers open the smithy, gemstone
 * and soul windows.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

public class XshowDetails : MonoBehaviour
{
    private FightDataSource m_kind;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void SetKind(FightDataSource kind)
	{
		m_kind = kind;
	}
	
	void ClickSkip()
	{
		Helper.LogError(m_kind);
		bag_info_model TempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;
		// Kinds with no case do nothing and leave the panel open.
		switch(m_kind)
		{
			case FightDataSource.enFDRole:
				TempModel.SkipToProperty();
				ClosePaneldetail();
			
				break;
			case FightDataSource.enFDIntensify:
                // A false return leaves the details panel open.
                if(UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PROPERTYINSTENSIFY))
                {
                    ClosePaneldetail();
                }
				break;
			case FightDataSource.enFDEquiq:
				TempModel.SkipToOutfit();
				ClosePaneldetail();
				break;
			case FightDataSource.enFDFashion:
				TempModel.SkipToCloth();
				ClosePaneldetail();
				break;
			case FightDataSource.enFDBless:
			    if(UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_WISH))
                {
                    ClosePaneldetail();
                }
				break;
			case FightDataSource.enFDGangSkill:
                if(SecondUI.getInstance().NotifyJump(SecondSystem.Union_Skill))
                {	
                	ClosePaneldetail();
                    
                }
				
				break;
			case FightDataSource.enFDRiseDegree:
				if(UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_RISE))
                {
                    ClosePaneldetail();
                }
				
				break;
		}
	}
	
	void ClosePaneldetail()
	{
		CloseWindow();
	}	
    /// <summary>
    /// 关闭窗口
    /// </summary>
    public void CloseWindow()
    {
		//版本 播放音效
		string szHandler1 ="uieffect/OpenWindow.mp3";
		StartCoroutine (AudioManager.singleton ().playEff (szHandler1));
		
        // The window is found by walking up the parents from this object, so the panel must sit
        // under a GTWindow to be closed.
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
	
	/// <summary>
	/// 跳转到强化窗口打开相应子窗口
	/// </summary>
	/// <param name="smithyType">强化类型</param>
	/// <returns>true：成功 false：失败</returns>
	public  bool SkipSmithyWindowByType(SmithyType smithyType)
	{
		// Returns false without opening anything when the intensify system is not unlocked.
		if (Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, true) == false) 
		{
			return false;
		}
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_smithy/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
		
		return true;
	}
	
	/// <summary>
	/// 打开宝石界面
	/// </summary>
	public void OpenGenstoneUI()
	{
		GemstoneModel tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone) as GemstoneModel;
		tempModel.OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
	}
	/// <summary>
	/// 打开专家印记的窗口
	/// </summary>
	public void OpenSoulUI()
	{
		Smithy_Model tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
		tempModel.OpenSoulWindow();
	}
}
