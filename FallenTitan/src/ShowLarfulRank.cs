/*
 * Fills one row of the battle result list from a GM_LoverResult and, for players who are neither
 * the local role nor already friends, hooks up an add-friend button. UI_LarfulAccount adds this
 * component to each cloned row and calls SingleResult right away. Start looks up the friend model,
 * and it runs before any click can reach AddFriend. SingleResult caches the row's player id, which
 * AddFriend reads when the button is clicked.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
public class ShowLarfulRank : MonoBehaviour {
    BaseModel friend_model = null;
    int playerId;
	// Use this for initialization
	void Start () {
        friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
	}

    public void SingleResult(PBMessage.GM_LoverResult single)
    {
        if (single == null)
            return;

        playerId = single.id;

        FTFunctionClass.ChangeLabeText(transform, "Label1", single.name);  //玩家昵称
        // Localization key is the profession's string form prefixed with "professional ", so a
        // value printing as 3 looks up "professional 3".
        string profession = Localization.Localize(single.proffesion.ToString().Insert(0, "professional "));
        FTFunctionClass.ChangeLabeText(transform, "Label2", profession); //职业
        FTFunctionClass.ChangeLabeText(transform, "Label3", single.level.ToString());  //等级
        FTFunctionClass.ChangeLabeText(transform, "Label4", single.killed.ToString());// 怪物消灭数量

        // Only three goods ids fill labels; other entries are ignored, and a repeated id
        // overwrites its label with the later count.
        for (int i = 0; i < single.objects.Count; ++i)
        {
            PBMessage.GM_LoverObject object_info = single.objects[i];
            if (object_info.objectid == (int)StableGoodsId.SoulStone)
            {
                FTFunctionClass.ChangeLabeText(transform, "Label5", object_info.objectcount.ToString());
            }
            else if (object_info.objectid == (int)StableGoodsId.Diamond)
            {
                FTFunctionClass.ChangeLabeText(transform, "Label6", object_info.objectcount.ToString());
            }
            else if (object_info.objectid == (int)StableGoodsId.Silver)
            {
                FTFunctionClass.ChangeLabeText(transform, "Label7", object_info.objectcount.ToString());
            }
        }
        Transform btnAdd = this.transform.Find("Btn_add");
        if (btnAdd == null)
            return;

        // Hidden for the local role or an existing friend; otherwise the button keeps its prefab
        // state and gets the click handler.
        if (this.playerId == FTPlayerLocal.roleInfo.m_RoleID || IsMyfriend(this.playerId))
            btnAdd.gameObject.SetActive(false);
        else
        {
            UIEventListener.Get(btnAdd.gameObject).onClick = AddFriend;
        }

    }

    bool IsMyfriend(int id)
    {
        // A null or empty table means not a friend; otherwise every entry's playerid is scanned
        // until a match.
        Dictionary<int, FriendData> ret = FriendManager.GetInstance().GetFriendInfo(1);
        if (ret == null || ret.Count == 0)
        {
            return false;
        }
        else
        {
            foreach (KeyValuePair<int, FriendData> kvp in ret)
            {
                if (kvp.Value.playerid == id)
                    return true;
            }
            return false;
        }
    }

    void AddFriend(GameObject obj)
    {
        // Rechecks at click time, so a friend added after the row was built gets the info dialog
        // instead of another request.
        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(this.playerId))
        {
            GTDialogManager.DialogBox(string.Empty, Localization.Localize("add friend 1"), GTDialog.DialogStyle.Info, null);
            return;
        }

        friend_model.notifyfunction("RequestAddFriend", this.playerId);
    }
}
