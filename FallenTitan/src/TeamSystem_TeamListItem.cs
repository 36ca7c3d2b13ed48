/*
 * Drives one row of the team list UI and its join or leave button. Start fetches the team model
 * from the model manager, and the click handler needs it to send requests. SetPlayerInfo fills the
 * member slot at "Players/player_<index>" with its frame, icon, name and level, and
 * DisplayRoleInfo hides that slot's icon, name and level. The button's action is decided by its
 * background sprite name, and a join uses the button object's name as the team ID.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using System;

public class TeamSystem_TeamListItem : MonoBehaviour 
{
    /// <summary>
    /// Assigned in Start; Click_Join_Leave_Team reads it, so a click before Start has run would
    /// find it null.
    /// </summary>
    private TeamSystem_Model mTeamModel;
	public TeamSystem_TeamListItem()
    {
         
    }

    private void Start () 
    {
		mTeamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
    }

	// Update is called once per frame
	private void Update ()
    {
	}
	
	//显示 组队职业 
	private void SetPlayerInfo(GM_TeamPlayerInfo pi, int index)
	{
		uint professionId = pi.professionid;
		uint level = pi.level;
		uint roleId = pi.roleID;
		string roleName = pi.name;
		uint rank = 0;
		
		//角色ID的显示 
		GameObject objectRoleId;
		// Every child is found by a path built from index, e.g. index 2 gives
		// "Players/player_2/Label_RoleId".
		objectRoleId = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_RoleId").gameObject;
		if (objectRoleId == null)
		{
             Helper.LogError("Find go_RoleId error");
			return;
		}

		//向内置需求让用户ID不显示
		objectRoleId.SetActive (false);
		
		UILabel labelRoleId = objectRoleId.GetComponent<UILabel>();
		if (labelRoleId == null)
		{
             Helper.LogError("find label_RoleId component error");
			return;
		}
		
		labelRoleId.text = roleId.ToString();
		
		GameObject objectBG;
		GameObject objectStatusBG;
		
		objectBG = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Background").gameObject;
		objectStatusBG = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/statusBG").gameObject;

		if (objectBG != null )
		{
			//玩家自己的显示底框为"kuang_1"
			if (roleId == FTPlayerLocal.roleInfo.m_RoleID)
			{
				FTFunctionClass.ChangeSprite(objectBG.gameObject, "kuang_1");
			}
			else
			{
				FTFunctionClass.ChangeSprite(objectBG.gameObject, "kuang_2");
			}
		}

		if (objectStatusBG != null )
		{
			// rank is set to zero above, so the status background is deactivated; a positive rank
			// would choose sprite "Border_<rank>", e.g. 2 gives "Border_2".
			if (rank > 0 )
			{
				objectStatusBG.SetActive(true);
				
				UISprite spriter = objectStatusBG.GetComponent<UISprite>();
				if (spriter != null)
				{
					spriter.spriteName = "Border_" + rank;
				}
			}
			else 
			{
				objectStatusBG.SetActive(false);
			}
		}

		//角色图标的显示 
		GameObject objectRoleIcon;
		objectRoleIcon = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/RoleIcon").gameObject;
		if (objectRoleIcon == null)
		{
             Helper.LogError("Find RoleIcon error");
			return;
		}
		objectRoleIcon.SetActive(true);
		
		UISprite spriteRoleIcon = objectRoleIcon.GetComponent<UISprite>();
		if (spriteRoleIcon == null)
		{
             Helper.LogError("find roleicon component error");
			return;
		}

		// Icon sprite names are offset by one from profession IDs, e.g. profession 0 uses
		// "head_1".
		FTFunctionClass.ChangeSprite(objectRoleIcon, "head_" + (professionId + 1).ToString());

		//角色名字的显示 
		GameObject objectRoleName;
		
		objectRoleName = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_name").gameObject;
		if (objectRoleName == null)
		{
             Helper.LogError("Find go_RoleName error");
			return;
		}
		objectRoleName.SetActive(true);
		
		UILabel labelRoleName = objectRoleName.GetComponent<UILabel>();
		if (labelRoleName == null)
		{
             Helper.LogError("find roleName component error");
			return;
		}
		labelRoleName.text = roleName;
		
		//角色等级的显示 
		GameObject objectRoleLevel;
		objectRoleLevel = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_lv").gameObject;
		if (objectRoleLevel == null)
		{
             Helper.LogError("Find go_RoleLevel error");
			return;
		}
		objectRoleLevel.SetActive(true);
		
		UILabel labelRoleLevel = objectRoleLevel.GetComponent<UILabel>();
		if (labelRoleLevel == null)
		{
             Helper.LogError("find roleLevel component error");
			return;
		}
		// Example: level 12 shows as "LV12".
		labelRoleLevel.text = "LV" + level;
	}

	/// <summary>
	/// Hides the icon, name and level of one slot; the role ID label and the frames are left
	/// unchanged.
	/// </summary>
	private void DisplayRoleInfo(int index)
	{
		GameObject objectRoleIcon;
		objectRoleIcon = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/RoleIcon").gameObject;
		if (objectRoleIcon == null)
		{
             Helper.LogError("Find RoleIcon error");
			return;
		}

		objectRoleIcon.SetActive(false);

		//角色名字的显示 
		GameObject objectRoleName;
		
		objectRoleName = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_name").gameObject;
		if (objectRoleName == null)
		{
             Helper.LogError("Find go_RoleName error");
			return;
		}
		objectRoleName.SetActive(false);

		//角色等级的显示 
		GameObject objectRoleLevel;
		objectRoleLevel = base.gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_lv").gameObject;
		if (objectRoleLevel == null)
		{
             Helper.LogError("Find go_RoleLevel error");
			return;
		}

		objectRoleLevel.SetActive(false);
		
	}
	
	//组队退队按键
	public void Click_Join_Leave_Team( GameObject imgBtn )
	{
		// The empty string in the middle leaves the path as "uieffect/OpenWindow.mp3".
		string mp3_name = "uieffect/" + "" + "OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(mp3_name));
		UISprite imgCaption =imgBtn.transform.Find("Background").gameObject.GetComponent<UISprite>();
        
		if (imgCaption == null)
		{
             Helper.LogError("find button spriter error!");
			return;
		}
        
		// "return" marks a button that sends a leave request, and "add" marks one that sends a
		// join request; any other sprite name does nothing beyond the sound.
		if (imgCaption.spriteName == "return")
		{
            mTeamModel.notifyfunction("SendLeaveTeamRequest", null);
		}
		else if (imgCaption.spriteName == "add")
		{
            string buttonName = imgBtn.gameObject.name;
			// The button object must be named with the team ID in digits, e.g. "42" gives team 42;
			// Convert.ToUInt32 throws on a name that is not a number.
			uint teamId = System.Convert.ToUInt32(buttonName);
			
            mTeamModel.notifyfunction("SendJoinTeamRequestWhenInAlso", teamId);
		}
	}
}
