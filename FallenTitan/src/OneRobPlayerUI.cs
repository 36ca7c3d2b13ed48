/*
 * Represents one player row in the treasure-robbing screen, showing the profession portrait, name
 * and localized rob-probability text. Its rob button sends the stored player to the rob-goods
 * model. ShowDataToUI needs the photo sprite and the player info, and both Start and SetPlayerInfo
 * call it, so data may be set before or after Start.
 */
using UnityEngine;

/// <summary>
/// 代表一个单个夺宝界面被抢夺的玩家
/// </summary>
public class OneRobPlayerUI : MonoBehaviour {

    BaseModel model;
    RobPlayerInfo playerInfo;

    UISprite ImgPhoto;
    UILabel label_Name;
    UILabel label_Hard;
	// Use this for initialization
	void Start () {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RobGoods);

        Transform curTrans;
        curTrans = transform.Find("img_Photo");
        if (curTrans != null)
        {
            ImgPhoto = curTrans.GetComponent<UISprite>();
        }
        curTrans = transform.Find("Label_Name");
        if (curTrans != null)
        {
            label_Name = curTrans.GetComponent<UILabel>();
        }
        curTrans = transform.Find("Label_Hard");
        if (curTrans != null)
        {
            label_Hard = curTrans.GetComponent<UILabel>();
        }

		// When the rob guide flag is set, the guide points at the rob button only on the row whose
		// m_RolePos is 1, not on every row.
		bool rob_guide = Guide_Model.guide_num[(int)NewGuidelines.NG_RobGoods];	// 夺宝引导——抢夺
		ShowDataToUI();
		if (rob_guide && playerInfo.m_RolePos == 1)
		{
			Transform trans = transform.Find("btnRobThis");
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_RobGoods, trans, new Vector3(-257f, 0f, -27f));
		}
	}

    public void SetPlayerInfo(RobPlayerInfo _playerInfo)
    {
        playerInfo = _playerInfo;
        ShowDataToUI();
    }

    public RobPlayerInfo CurShowPayer()
    {
        return playerInfo;
    }

    void ShowDataToUI()
    {
        if (ImgPhoto!=null && playerInfo!=null )
        {
            // Head sprite names count from 1 while profession counts from 0, as on the city's head.
            ImgPhoto.spriteName = "profession_" + (playerInfo.m_RolePro + 1);
            // The probability value is appended to the localization key, so each value needs its
            // own key, for example "RobGoods RobProbability 2".
            label_Hard.text = Localization.Localize("RobGoods RobProbability " + playerInfo.m_Probability);
            label_Name.text = playerInfo.m_RoleName + string.Empty;
        }
    }

    // 抢夺玩家夺宝
    void BtnClick_RobThis()
    {
        // The model is fetched in Start, so a click does nothing if Start has not run or the
        // rob-goods model was not found.
        if (model != null)
        {
            model.notifyfunction("RobOnePlayer", playerInfo);
        }
    }
}
