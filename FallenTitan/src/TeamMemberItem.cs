/*
 * Fills one team-member slot. Start caches the portrait, rank and border sprites and the name,
 * point and rest labels by child name, hides the border and rest label, then renders.
 * SetPlayerInfo stores a player and renders again. Rendering shows the profession portrait,
 * bracketed name and combat value, plus a rank sprite when duels are unlocked. With no player it
 * clears the text and shows the rest label instead. A player set before Start is only stored,
 * because rendering waits for the cached widgets.
 */
using UnityEngine;
using System;
using PBMessage;


public class TeamMemberItem : MonoBehaviour
{
    UISprite imgPhoto;
	UISprite imgRank;
    UILabel Lab_Name;
    UILabel Lab_Point;

	Transform Label_Rest;
	Transform bk_border;

    bool bUnLockDuel = false;
    string DesPoint = String.Empty;

    PBMessage.GM_TeamPlayerInfo player;

	// Use this for initialization
	void Start () {
        // Read once here, so the rank sprite follows the unlock state at the time Start ran.
        bUnLockDuel = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL, false);
		// Used in showDataToUI as a format pattern, with the combat value as its first argument.
		DesPoint = Localization.Localize("TeamUI BattlePoint");

		Transform child = transform.Find("img_Photo");
        if (child != null)
        {
            imgPhoto = child.GetComponent<UISprite>();
        }
        child = transform.Find("img_Rank");
        if (child != null)
        {
			imgRank = child.GetComponent<UISprite>();
		}
         child = transform.Find("bk_border");
        if (child != null)
        {
			bk_border = child;
			bk_border.gameObject.SetActive(false);
		}
        child = transform.Find("Label_Name");
        if (child != null)
        {
            Lab_Name = child.GetComponent<UILabel>();
        }
        child = transform.Find("Label_Point");
        if (child != null)
        {
            Lab_Point = child.GetComponent<UILabel>();
        }

        child = transform.Find("Label_Rest");
        if (child != null)
        {
            Label_Rest = child;
        }
		if(Label_Rest != null)
		{
			Label_Rest.gameObject.SetActive(false);
		}

        // Renders any player stored by an earlier SetPlayerInfo call.
        showDataToUI();
	}

	public PBMessage.GM_TeamPlayerInfo CurPlayer()
	{
		return player;
	}

	public void SetPlayerInfo(PBMessage.GM_TeamPlayerInfo _player)
	{
		player = _player;
		showDataToUI();
	}

    private void showDataToUI()
    {
		// Rendering is skipped until Start has found these three widgets.
		if(imgPhoto != null && Lab_Name != null && Lab_Point != null)
		{
			if (player != null)
			{
				imgPhoto.gameObject.SetActive(true);
				Label_Rest.gameObject.SetActive(false);

				//职业头像
				imgPhoto.spriteName = "label_ZD_" + getImgIDByProfession(player.professionid);
				//玩家名字
				Lab_Name.text = "[" + player.name + "]";
				//玩家战斗力
                Lab_Point.text = string.Format(DesPoint, player.combatValue.ToString());

                //显示玩家竞技场排名
                if (bUnLockDuel && player.topfightData != -1)
                {
                    // A topfightData of -1 means no rank, and that case goes to the else branch
                    // that hides the sprite.
                    imgRank.spriteName = Helper.getDeulLvSprite(player.topfightData);
                    imgRank.gameObject.SetActive(true);
                }
                else
                {
                    imgRank.gameObject.SetActive(false);
                }
			}
			else
			{
                imgRank.gameObject.SetActive(false);
				imgPhoto.gameObject.SetActive(false);
				Label_Rest.gameObject.SetActive(true);
				Lab_Name.text = string.Empty;
				Lab_Point.text = string.Empty;
			}
		}
    }

	/// <summary>
	/// Maps profession ids 0 to 3 to portrait numbers. For example, id 2 gives 9, so the sprite is
	/// "label_ZD_9". Any other id gives 0, which yields "label_ZD_0".
	/// </summary>
	private int getImgIDByProfession(UInt32 professionid)
	{
		if(professionid == 0)
		{
			return 10;  //战士
		}
		else if(professionid == 1)
		{
			return 11;  //刺客
		}
		else if(professionid == 2)
		{
			return 9;  //弓箭
		}
		else if(professionid == 3)
		{
			return 8;  //法师
		}
		return 0;
	}

}
