/*
 * Process-wide singleton that opens the profile view for a player id and holds the equipment and
 * fashion lists shown there. When the id equals the local role's id, the outfit window is opened
 * with the FTWindowNPCShop type and its Ui_Outfit_Cloth is set to show dressed items. Otherwise
 * the view-profile window opens in the current scene, and SetWindow stores it so CloseWindow can
 * close it later. The equipment and fashion setters append to lists that only ClearPlayerData
 * empties, so another player's items are added after the previous ones unless it is called first.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;


public class ViewProfileManager 
{
    /// <summary>
    /// Created on the first GetInstance call; the static reference keeps that one instance for the
    /// rest of the process.
    /// </summary>
    private static ViewProfileManager m_instance;

    /// <summary>
    /// Id passed to the latest OpenViewProfileUI call, 0 before any; GetPlayerID returns it.
    /// </summary>
    private int m_playerid = 0;

    /// <summary>
    /// Set only through SetWindow when another player's window opens; the own-player path never
    /// sets it.
    /// </summary>
    private GTWindow m_window = null;

    /// <summary>
    /// The one-argument overload resets this to null, while the two-argument overload leaves it
    /// unchanged for the local player's id.
    /// </summary>
    private GameObject open_obj;

    /// <summary>
    /// Both lists are null until a setter receives a non-null list; ClearPlayerData empties them
    /// but keeps the same instances.
    /// </summary>
    private List<PBMessage.GMEquipInfo> m_playerequip;
    private List<int> m_playerfashion;


    public ViewProfileManager()
    {
    }

    public static ViewProfileManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new ViewProfileManager();
        }

        return m_instance;
    }

    /// <summary>
    /// Example: with local role id 100, OpenViewProfileUI(100) opens the outfit window and
    /// OpenViewProfileUI(205) opens the profile window; both record the id.
    /// </summary>
    public void OpenViewProfileUI(int playerid )
    {
        m_playerid = playerid;
        open_obj = null;
        if (m_playerid == FTPlayerLocal.roleInfo.m_RoleID)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowNPCShop), this.OpenOutfitSingleCallback);
        }
        else
        {
            string name = "ui/scene_view_profile/view_playerinfo_ui";
            GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(currentScene, name, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowViewProfile), this.SetWindow);
        }
    }

    public void OpenViewProfileUI(int playerid , GameObject winobj)
    {
        m_playerid = playerid;
        if (m_playerid == FTPlayerLocal.roleInfo.m_RoleID)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowNPCShop), this.OpenOutfitSingleCallback);
        }
        else
        {
            // Stored only for another player, so CloseOtherWindow can later close the window this
            // view was opened from.
            open_obj = winobj;
            string name = "ui/scene_view_profile/view_playerinfo_ui";
            GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(currentScene, name, GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowViewProfile), this.SetWindow);
        }
    }

    /// <summary>
    /// Runs once the outfit window exists; without a Ui_Outfit_Cloth component the window is left
    /// as opened.
    /// </summary>
    private void OpenOutfitSingleCallback(GTWindow wind)
    {
        Ui_Outfit_Cloth outfit = wind.GetComponent<Ui_Outfit_Cloth>();
        if(outfit != null)
        {
            outfit.GetShouldShow = Ui_Outfit_Cloth.Package.dressed;
        }
    }


    public void SetPlayerFashionList(List<int> list)
    {
        if ( list == null)
        {
            return;
        }

        // The first non-null list is copied into a new list, and later calls append to it: [1,2]
        // then [3] gives [1,2,3] until ClearPlayerData runs.
        if (m_playerfashion == null)
        {
            m_playerfashion = new List<int>(list);
        }
        else
        {
            int size = list.Count;
            for (int i = 0;i < size; i++)
            {
                m_playerfashion.Add(list[i]);
            }
        }
    }

    //获得玩家装备
    public List<PBMessage.GMEquipInfo> GetPlayerEquipInfo()
    {
        return m_playerequip;
    }

    //获得玩家时装
    public List<int> GetPlayerFashionInfo()
    {
        return m_playerfashion;
    }

    //设置玩家装备
    public void SetPlayerEquipInfo(List<PBMessage.GMEquipInfo> list)
    {
        if (list == null)
        {
            return; 
        }

        if (m_playerequip == null)
        {
            m_playerequip = new List<PBMessage.GMEquipInfo>(list);
        }
        else
        {
            int size = list.Count;
            for (int i = 0; i < size; i++)
            {
                m_playerequip.Add(list[i]);
            }
        }
    }

    //清除角色数据
    public void ClearPlayerData()
    {
        // Clearing rather than setting to null means lists already returned by the getters become
        // empty too, since they are the same instances.
        if (m_playerequip != null)
        {
            m_playerequip.Clear();
        }

        if (m_playerfashion != null)
        {
            m_playerfashion.Clear();
        }
    }

    //获得角色ID
    public int GetPlayerID()
    {
        return m_playerid;
    }

    //获得储蓄ui窗口
    private void SetWindow(GTWindow win)
    {
        m_window = win;
    }

    //控制关闭查看玩家信息的窗口
    public void CloseWindow()
    {
        // Stays null when only the local player's outfit window was opened, in which case nothing
        // is closed.
        if ( m_window != null)
        {
            GTWindowManager.CloseWindow(ref m_window);
        }
    }

    public void CloseOtherWindow()
    {
        if (open_obj != null)
        {
            GTWindowManager.closeWindow(open_obj);
        }
    }
}
