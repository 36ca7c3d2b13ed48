/*
 * Shows or hides a trade button above another player's top-UI entry and, when that button is
 * clicked, opens the player's profile. One shared instance keeps the last selected player's
 * transform and ID and the last shown button. A hide call therefore depends on an earlier call
 * having stored a selected player.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class ClickOtherRole
{
    private static ClickOtherRole m_current = null;
    Transform m_select_player;
    int m_select_playerID;
    Transform m_view_transform;
    string m_path;

    public static ClickOtherRole GetInstance()
    {
        if (m_current == null)
        {
            m_current = new ClickOtherRole();
        }
        return m_current; 
    }
    //设置按钮是否显示
    public void SetButtonVisible(Transform root,bool is_visible)
    {
        // Any button shown earlier is hidden first, so this instance keeps at most one button
        // visible at a time.
        if (m_view_transform != null)
        {
            m_view_transform.gameObject.SetActive(false);
        }
        try
        {
            //如果在战斗场景则不显示
            if (BattleBase.singleton() != null)
            {
                return;
            }
            //父结点为空则返回
            if (root == null)
            {
                return;
            }
            // The player ID comes from root's name. The button path is built from it even when it
            // is negative, but only a non-negative ID replaces the stored selection.
            int temp = FTFunctionClass.GetSubString(root.name, ' ');
            m_path = "FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_" + temp + "/Button_Trade";
            if (temp >= 0)
            {
                m_select_player = root;
                m_select_playerID = temp;
            }
			if(is_visible)
			{
				// The button is never shown in the room whose first room ID equals this literal.
				if (FTGameScene.m_current_instance.attribute.firstRoomId != "XX-jdzd")
				{
	               m_view_transform = FTFunctionClass.SetVisible(root.parent.parent, m_path, is_visible);
				   if(m_view_transform != null)
				   {
				   		// The click handler is attached only when the button was found under
				   		// root's grandparent.
				   		UIEventListener.Get(m_view_transform.gameObject).onClick = OnButtonClick;
				   }
				}
			}
			else
			{
                // Hiding looks under the stored player's grandparent, not under root.
                m_view_transform = FTFunctionClass.SetVisible(m_select_player.parent.parent, m_path, is_visible);
			}            
        }
        catch (System.Exception ex)
        {
            Debug.LogException(ex);
        }
    }
	void OnButtonClick(GameObject obj)
	{
		switch(obj.name)
		{
			case "Button_Trade":
				// The button hides itself before the profile opens, using the ID that was stored
				// when the button was shown.
				obj.SetActive(false);
				ViewProfileManager.GetInstance().OpenViewProfileUI(m_select_playerID);
				break;
		}
	}

    private void OpenViewInfoWindow(int player_id)
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ViewProfile);
        if (model == null)
        {
            return;
        }
        model.notifyfunction("SetPlayerID", player_id);

        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_view_profile/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowViewProfile), OnpenCallBack);
    }
    private void OnpenCallBack(GTWindow window)
    {
        FTCharacterManager.GetManager().MoveTarget.SetActive(false);
    }
}
