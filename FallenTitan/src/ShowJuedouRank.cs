/*
 * Fills one ranking row and offers an add-friend action for it. SingleResult writes rank, name,
 * objcount and killed/died. For the local player's row, IsMe also fills the grandparent's bk/Panel
 * text and objid texture and hides the Checkbox. For other rows, IsMyfriend hides the Checkbox
 * when the player is already a friend.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class ShowJuedouRank : MonoBehaviour 
{

    BaseModel friend_model;
    void Start()
    {
        friend_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend));
    }

    public void SingleResult(PBMessage.GM_QunpiSingleResult single,int rank)
    {
        if (single != null)
        {
            FTFunctionClass.ChangeLabeText(transform, "rank", rank.ToString());
            FTFunctionClass.ChangeLabeText(transform, "name", single.roleName);
            FTFunctionClass.ChangeLabeText(transform, "guard", single.objcount.ToString());
            // Joins killed and died with a slash, so 5 kills and 2 deaths show 5/2.
            FTFunctionClass.ChangeLabeText(transform, "kill", string.Join("/", new string[] { single.killed.ToString(), single.died.ToString() }));

            if (!IsMe(single))
            {
                IsMyfriend(single);
            }
        }
    }

    bool IsMe(PBMessage.GM_QunpiSingleResult single)
    {
        // Compares roleID cast to int with the local role ID. The lookups below assume the
        // grandparent holds bk/Panel/Label with a UILabel and bk/Panel/contain/show with a
        // UITexture.
        if ((int)single.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            Transform trans = transform.Find("Checkbox");

            Transform p = transform.parent;
            Transform panel = p.parent.Find("bk/Panel/Label");
            UILabel label = panel.GetComponent<UILabel>();
            label.text = string.Format(Localization.Localize("juedou get which victory"), single.objcount);
            Transform tf = p.parent.Find("bk/Panel/contain/show");
            UITexture tx = tf.GetComponent<UITexture>();
            Utility.SetTexture(single.objid, tx);

                if (trans != null)
                {
                    trans.gameObject.SetActive(false);
                }
            return true;
                
        }
        return false;
    }
    void IsMyfriend(PBMessage.GM_QunpiSingleResult single)
    {
        Dictionary<int, FriendData> tmp = new Dictionary<int, FriendData>();
        // Replaces the empty dictionary created above; a null return leaves the Checkbox visible.
        tmp = FriendManager.GetInstance().GetFriendInfo(1);
        Transform trans = gameObject.transform.Find("Checkbox");
        if (tmp != null)
        {
            foreach (KeyValuePair<int, FriendData> par in tmp)
            {
                if (par.Value.playerid == single.roleID)
                {
                    if (trans != null)
                    {
                        trans.gameObject.SetActive(false);
                    }
                }
            }
        }

    }

    void AddFriend(GameObject obj)
    {
        string eff_name = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(eff_name));

        // id stays 0 when the button has no parent or no sibling id label; Convert.ToUInt32 throws
        // on non-numeric label text.
        uint id = 0;
        Transform p = obj.transform.parent;
        if (p != null)
        {
            Transform tf_id = p.transform.Find("id");
            if (tf_id != null)
            {
                UILabel label = tf_id.GetComponent<UILabel>();
                id = Convert.ToUInt32( label.text);
            }
        }

        // An existing friend gets the add friend 1 dialog; otherwise the request goes through
        // friend_model, which Start sets.
        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId((int)id))
        {
            GTDialogManager.DialogBox( Localization.Localize("add friend 1"));
        }
        else
        {
            friend_model.notifyfunction("RequestAddFriend", (int)id);
        }
    }
}
