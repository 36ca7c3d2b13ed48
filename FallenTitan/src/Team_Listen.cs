/*
 * Lists the local player's teammates, builds a row for each from a template and keeps each row's
 * bars in step with that teammate's character. DisplayMyTeam names each row after the role ID. The
 * HP, MP and destroy handlers, subscribed per character, find the row by that name with
 * transform.Find. OnDestroy unsubscribes them when any were registered. Selecting a row shows the
 * function panel and stores the role ID, which the add-friend, profile and private-chat actions
 * then use.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Team_Listen : MonoBehaviour
{

    private Transform template_obj;
    /// <summary>
    /// Set in the Inspector or, if left empty, found in Start as the parent's child named function.
    /// </summary>
    public Transform functionTrans;
    /// <summary>
    /// Parsed from the selected row's name, which is the teammate's role ID.
    /// </summary>
    private int clickRoleId;
    /// <summary>
    /// Keys of the teammates subscribed to. It is non-empty only after DisplayMyTeam has registered
    /// handlers, which OnDestroy checks.
    /// </summary>
    private List<CharacterKey> ckList;
    void Start()
    {
        template_obj = transform.Find("template");
        DisplayMyTeam();
        if (functionTrans == null)
        {
            functionTrans = transform.parent.Find("function");
        }
    }

    void OnDestroy()
    {
        if (ckList != null && ckList.Count > 0)
        {
            ClientEvent eve = ClientEvent.singleton();
            eve.unregisterEvent(EventId.HpChange, OnHpChange);
            eve.unregisterEvent(EventId.MpChange, OnMpChange);
            eve.unregisterEvent(EventId.RoleDestroy, OnRoleDestroy);
        }
    }
    //显示我的队伍
    void DisplayMyTeam()
    {
        GM_TeamInfo myTeam = TeamSystem_TeamList.GetInstance().MyTeamInfo;
        // Without a team no rows are built and ckList stays null.
        if (myTeam == null)
            return;
        ckList = new List<CharacterKey>();
        ClientEvent eve = ClientEvent.singleton();
        foreach (GM_TeamPlayerInfo player in myTeam.players)
        {
            // The local player gets no row.
            if (player.roleID == FTPlayerLocal.roleInfo.m_RoleID)
                continue;
            Transform obj = MathOperation.Clone(template_obj, player.roleID.ToString()).transform;
            UIEventListener lis = obj.gameObject.AddComponent<UIEventListener>();
            lis.onSelect = SelectOneMember;
            Profession id = (Profession)player.professionid;
            string s_pro = string.Empty;
            // Professions fall into four groups of three, each with one head sprite; any other
            // value leaves the sprite name empty.
            switch (id)
            {
                case Profession.P_WARRIOR:
                case Profession.P_FIGHTGOD:
                case Profession.P_MADWARRIOR:
                    s_pro = "head_1";
                    break;
                case Profession.P_MAGE:
                case Profession.P_ICEMAGE:
                case Profession.P_FIREMAGE:
                    s_pro = "head_2";
                    break;
                case Profession.P_ARCHER:
                case Profession.P_MAGICMAN:
                case Profession.P_RANGER:
                    s_pro = "head_3";
                    break;
                case Profession.P_SAINTS:
                case Profession.P_LIGHTKNIGHTS:
                case Profession.P_DARKKNIGHTS:
                    s_pro = "head_4";
                    break;
            }
            UISprite sp_pro = obj.Find("head").GetComponent<UISprite>();
            sp_pro.spriteName = s_pro;
            sp_pro.MakePixelPerfect();
            sp_pro.enabled = true;
            UILabel lb_name = obj.Find("name").GetComponent<UILabel>();
            lb_name.text = player.name;
            // Events are registered per character, so each handler hears only about this teammate.
            CharacterKey ck = new CharacterKey((int)player.roleID, (int)CharacterType.CT_Player);
            ckList.Add(ck);
            Character ch = FTCharacterManager.GetManager().getCharacter(ck);
            eve.registerEvent(EventId.HpChange, OnHpChange, ch);
            eve.registerEvent(EventId.MpChange, OnMpChange, ch);
            eve.registerEvent(EventId.RoleDestroy, OnRoleDestroy, ch);
        }
        // NGUI's UITable lays the new rows out on its next update.
        UITable uiTable = this.gameObject.GetComponent<UITable>();
        uiTable.repositionNow = true;
    }

    void SelectOneMember(GameObject go, bool state)
    {
        // The panel follows the selection. Only a selection stores a new ID, so after a
        // deselection clickRoleId keeps the last one.
        functionTrans.gameObject.SetActive(state);
        if (state)
        {
            int.TryParse(go.name, out clickRoleId);
        }
        // The action comes from the object under the current touch, not from go. If it is a child
        // of the function panel, its name picks the action, using the ID stored by the earlier
        // selection.
        GameObject curBtnObj = UICamera.currentTouch.current;
        if (curBtnObj == null)
            return;
        if (curBtnObj.transform.parent == functionTrans)
        {
            switch (curBtnObj.name)
            {
                case "Button (add)":
                    SelectAddFriend();
                    break;
                case "Button (look)":
                    SelectLookFriend();
                    break;
                case "Button (chat)":
                    SelectPrivateChat();
                    break;
            }
        }
    }

    void OnHpChange(EventId eve, EventBase eveData)
    {
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            int id = eveData.ch.id;
            Transform tOne = transform.Find(id.ToString());
            if (tOne == null)
                return;
            Transform tBar = tOne.Find("hp");
            // The bar is 130 wide at full health; for example, hp 500 of max 1000 sets the X scale
            // to 65.
            tBar.localScale = new Vector3(130 * eveData.ch.hp / eveData.ch.getAttri(FightAttribute.enHP), tBar.localScale.y, tBar.localScale.z);
        }
    }

    void OnMpChange(EventId eve, EventBase eveData)
    {
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            int id = eveData.ch.id;
            Transform tOne = transform.Find(id.ToString());
            if (tOne == null)
                return;
            Transform tBar = tOne.Find("mp");
            // Same scaling as the HP bar, against the MP attribute.
            tBar.localScale = new Vector3(130 * eveData.ch.mp / eveData.ch.getAttri(FightAttribute.enMP), tBar.localScale.y, tBar.localScale.z);
        }
    }

    void OnRoleDestroy(EventId eve, EventBase eveData)
    {
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            int id = eveData.ch.id;
            Transform tOne = transform.Find(id.ToString());
            if (tOne == null)
                return;
            // The row is removed and the table laid out again to close the gap.
            Destroy(tOne.gameObject);
            UITable uiTable = this.gameObject.GetComponent<UITable>();
            uiTable.repositionNow = true;
        }
    }

    void SelectAddFriend()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
        if (model != null)
        {
            // Sends the stored role ID to the friend model.
            model.notifyfunction("RequestAddFriend", clickRoleId);
        }
    }

    void SelectLookFriend()
    {
        ViewProfileManager.GetInstance().OpenViewProfileUI(clickRoleId);
    }

    void SelectPrivateChat()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (model != null)
        {
            CharacterKey ck = new CharacterKey(clickRoleId, (int)CharacterType.CT_Player);
            Character ch = FTCharacterManager.GetManager().getCharacter(ck);
            // Opens chat using the teammate's character name, or the team list name when the
            // character is not loaded.
            string chatName = ch != null ? ch.roleName : null;
            GM_TeamInfo myTeam = TeamSystem_TeamList.GetInstance().MyTeamInfo;
            if (chatName == null && myTeam != null)
            {
                foreach (GM_TeamPlayerInfo player in myTeam.players)
                {
                    // Keeps the name of the last matching team entry.
                    if ((int)player.roleID == clickRoleId)
                        chatName = player.name;
                }
            }
            // Chat opens only when a name was found.
            if (chatName != null)
                model.notifyfunction("OpenChat", chatName);
        }
    }
}
