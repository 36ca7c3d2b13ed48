/*
 * A rank window view that fills a scrolling list from rank data the rank model sends back. Start
 * looks up the model and registers this object under four handler names. Tab toggles clear the
 * rows, switch the column header and ask the model, again by name, to request a list. The model's
 * replies reach the update methods, which start coroutines that clone a row template per entry
 * under itemlist, one row per frame. Each clone is recorded in m_item_list for the next clear, the
 * local player's row is tinted gold and the own-rank label is set. OnDestroy undoes the
 * registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using FallenTitan;


public class RankUIEvent : MonoBehaviour
{
    /// <summary>
    /// Rank model this view registers with in Init; it stays null if the model is not found.
    /// </summary>
    BaseModel model = null;
    /// <summary>
    /// Vertical spacing between rows: row i sits at y = -i * 75, so the fourth row (i = 3) is at
    /// -225.
    /// </summary>
    private float inter_y = 75f;

    private GM_MyGang m_my_unino_info = null;
    private GM_RankListReturn ranklists = null;
    private GM_GangRank unionrank = null;

    /// <summary>
    /// Every row the build coroutines create is added here so the next clear can destroy it. The
    /// list is null until Init runs, and the clear does nothing then.
    /// </summary>
    private List<GameObject> m_item_list = null;

    /// <summary>
    /// Setup runs in Start, so registration happens only once this component is active in the
    /// scene.
    /// </summary>
    void Start()
    {
        this.Init();
    }


    void Init()
    {
        // The list is created before the handlers are registered below, so a reply that starts a
        // build always finds it.
        m_item_list = new List<GameObject>();

        // GetModelByName returns a BaseModel; with no rank model the handlers are never registered
        // and the view gets no data.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Rank);
        if (model != null)
        {
            // The model calls these handlers by method name, so renaming a handler breaks delivery
            // without a compile error.
            model.RegisterViewObject("updateRankInfo", this.gameObject);
            model.RegisterViewObject("updateUnionRankInfo", this.gameObject);
            model.RegisterViewObject("SetMyUnionInfo", this.gameObject);
            model.RegisterViewObject("updateForgeRankInfo", this.gameObject);
        }

        InitChinese();
    }

    void SetMyUnionInfo(GM_MyGang pdata)
    {
    }

    /// <summary>
    /// Each call pairs a path under this window with a localization key. The three header groups
    /// other, union and duanzao reuse some keys, such as rank_title 6 for the rank column and
    /// rank_title 0 for the value column.
    /// </summary>
    void InitChinese()
    {
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/top-title/btn-level/Label", Localization.Localize("rank_title 1"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/top-title/btn-power/Label", Localization.Localize("rank_title 2"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/top-title/btn-equit/Label", Localization.Localize("rank_title 3"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/top-title/btn-union/Label", Localization.Localize("rank_title 4"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/top-title/btn-duanzao/Label", Localization.Localize("rank_title 5"));

        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/rank", Localization.Localize("rank_title 6"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/rolename", Localization.Localize("rank_title 7"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/job", Localization.Localize("rank_title 8"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/level", Localization.Localize("rank_title 9"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/value", Localization.Localize("rank_title 0"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/other/view", Localization.Localize("rank_title 10"));

        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/rank", Localization.Localize("rank_title 6"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/rolename", Localization.Localize("rank_title_union 2"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/level", Localization.Localize("rank_title_union 3"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/Label", Localization.Localize("rank_title_union 1"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/number", Localization.Localize("rank_title_union 4"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/union/value", Localization.Localize("rank_title 0"));

        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/duanzao/job", Localization.Localize("rank_title 8"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/duanzao/level", Localization.Localize("rank_title 11"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/duanzao/rank", Localization.Localize("rank_title 6"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/duanzao/rolename", Localization.Localize("rank_title 7"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/title/duanzao/view", Localization.Localize("rank_title 10"));

        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/bg/Label 1", Localization.Localize("rank 0"));
        Helper.ChangeLabeText(this.transform, "Camera/Panel/Anchor/bg/Label 2", Localization.Localize("rank_title_union 1"));

    }

    /// <summary>
    /// A level of 0 leaves the VIP sprite untouched. Otherwise it is placed 15 units left of the
    /// name label's left edge: name at x=100 and width 80 gives 100-40-15 = 45.
    /// </summary>
    void SetVipLevel(GameObject parent,int level)
    {
        if (parent == null || level == 0)
        {
            return;
        }
        float i = 15f;
        // lb2 is the name label that the VIP sprite is placed against.
        Transform _trans = parent.transform.Find("lb2");
        Transform _vipLabel = parent.transform.Find("viplevel");
        if (_trans != null &&_vipLabel!=null)
        {
            Vector2 size = FTFunctionClass.ComputeLabelSize(_trans);
            float x = _trans.localPosition.x - size.x / 2 - i;

            // Only x follows the name label; y is always 90 and z is always -5.
            _vipLabel.localPosition = new Vector3(x, 90,-5);
            UISprite _spr = _vipLabel.GetComponent<UISprite>();

            if (_spr != null)
            {
                // The level picks the sprite, so level 4 uses vip_chat_4, and MakePixelPerfect
                // then sizes it to that image.
                _spr.spriteName = "vip_chat_"+level.ToString();
                _spr.MakePixelPerfect();
                _vipLabel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Only plays the open-window sound.
    /// </summary>
    void RankItemOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Turns the BoxCollider on the object at path on or off. A missing parent, object or collider
    /// leaves everything as it was.
    /// </summary>
    void SetBoxcoliderEnable(Transform parent,string path,bool isabel)
    {
         if (parent == null)
        {
            return;
        }
        
             Transform  _trans = parent.Find(path);
             if (_trans != null)
            {
                 BoxCollider _collider = _trans.GetComponent<BoxCollider>();
                 if (_collider != null)
                {
                   _collider.enabled = isabel;
                }
            }
       
    }

    /// <summary>
    /// The sprite index is rank + 8, so rank 1 uses label_GH_9 and rank 3 uses label_GH_11.
    /// </summary>
    void showTopthreeIcon(GameObject item, int topcount)
    {
        if (item == null)
        {
            return;
        }
        // The medal is the row's top3 child, switched on here.
        Transform _trans = item.transform.Find("top3");
        if (_trans != null)
        {
            Helper.ChangeSprite(_trans.gameObject, "label_GH_" + (topcount+8).ToString());
            _trans.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 由于复用UI，但是每次选择其他状态时，UI的位置信息没有重置，需要进行重置
    /// </summary>
    void PanelPositonReset()
    {
        // Calls ResetPosition on the content's UIDraggablePanel, so a list reused for another tab
        // starts from its first row rather than from where the last one was scrolled.
        Transform _trans = this.transform.Find("Camera/Panel/Anchor/Panel-Content");
        if (_trans == null)
        {
            return;
        }
        UIDraggablePanel panel = _trans.gameObject.GetComponent<UIDraggablePanel>();
        if (panel != null)
        {
            panel.ResetPosition();
        }
    }

    /// <summary>
    /// 每次重新加载前需要删除所有的列表
    /// </summary>
    void DeleteAllItemBeforeNextShow()
    {
        if (m_item_list == null)
        {
            return;
        }

        int _count = m_item_list.Count;
        for (int i = 0; i < _count; i++)
        {
            // Unity destroys the objects after the current frame's update, and the list is cleared
            // right away so a following build starts with no old entries.
            UnityEngine.Object.Destroy(m_item_list[i]);
        }
        m_item_list.Clear();
    }

    void ShowHideGameObject(GameObject obj, bool bSH)
    {
        if (obj != null)
        {
            obj.SetActive(bSH);
        }
    }

    /// <summary>
    /// The job number becomes the localization key professional N, so job 2 reads the key
    /// professional 2. An object without a UILabel is left as it is.
    /// </summary>
    void ChangePicByJob(GameObject obj, int job)
    {
        UILabel _label = obj.GetComponent<UILabel>();
        if (_label == null)
        {
            return;
        }

        _label.text = Localization.Localize("professional " + job.ToString());
    }
    /// <summary>
    /// The model calls this by name with a rank list. A null list is dropped; otherwise the rows
    /// are rebuilt by a coroutine.
    /// </summary>
    void updateRankInfo(GM_RankListReturn rankreturn)
    {
        if (rankreturn == null)
        {
            return;
        }

        StartCoroutine(LoadRankInfo(rankreturn));
    }

    /// <summary>
    /// Same as updateRankInfo for the guild list, built by ShowUnionRankInfo.
    /// </summary>
    void updateUnionRankInfo(GM_GangRank rankreturn)
    {
        if (rankreturn == null)
        {
            return;
        }

        StartCoroutine(ShowUnionRankInfo(rankreturn));
    }

    /// <summary>
    /// Same for the forging list, built by ShowForgeRankInfo.
    /// </summary>
    void updateForgeRankInfo(GM_Forge_Rank rankreturn)
    {
        if (rankreturn == null)
        {
            return;
        }
        StartCoroutine(ShowForgeRankInfo(rankreturn));

    }

    /// <summary>
    /// Moves path1 left of path2's centre by half of path2's width plus 2. A label 60 wide gives an
    /// offset of 32.
    /// </summary>
    void SetViplabelshowpostion(Transform parent, string path1, string path2)
    {
        if (parent == null)
        {
            return;
        }
        Transform _trans1 = parent.Find(path1);
        Transform _trans2 = parent.Find(path2);

        if (_trans1 == null||_trans2 ==null)
        {
            return;
        }

        Vector2 size = Helper.ComputeLabelSize(_trans2);

        // Only x moves; y and z are copied from path2, so path1 sits on the same line as it.
        _trans1.localPosition = _trans2.localPosition-new Vector3(size.x/2+2,0,0);

    }

    /// <summary>
    /// Builds the forging list. Each row shows rank, name, job, VIP and the equipment's coloured
    /// name with its level, and the local player's row, found by role name, also sets the own-rank
    /// label.
    /// </summary>
    IEnumerator ShowForgeRankInfo(GM_Forge_Rank rankinfo)
    {
        DeleteAllItemBeforeNextShow();
        PanelPositonReset();
        if (rankinfo == null)
        {
            yield return 0;
        }
        // Each list has its own row template beside itemlist: item_forge here, item_union and
        // item_normal in the other builds.
        Transform clone = this.transform.Find("Camera/Panel/Anchor/Panel-Content/item_forge");
        Transform parent = this.transform.Find("Camera/Panel/Anchor/Panel-Content/itemlist");
        if (clone == null || parent == null)
        {
            yield return 0;
        }
        // The load indicator is stopped under the same key after the loop and again in OnDestroy.
        Wait.showLoad("load");
        // This collider over the tab bar is on while rows are built across frames, which blocks
        // switching tabs mid-build. It is turned off again at the end.
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", true);
        int count = rankinfo.equipinfo.Count;
        bool isinrank = false;
        for (int i = 0; i < count; i++)
        {
            GameObject newchild = UnityEngine.Object.Instantiate(clone.gameObject) as GameObject;
            // Setting parent keeps the clone's world transform, so local position and scale are
            // set again right after to place it in the list.
            newchild.transform.parent = parent;
            // Row positions depend only on the loop index, not on the rank value.
            newchild.transform.localPosition = new Vector3(0, -i * inter_y, 0);
            newchild.transform.localScale = Vector3.one;
            newchild.SetActive(true);
            m_item_list.Add(newchild);
            GM_Forge_EquipInfo info = rankinfo.equipinfo[i];
            // The row name is "item" followed by the role id. OnCheckPlayerInfoClick reads the id
            // back from this name.
            newchild.name = "item" + info.roleid.ToString();
            if (info != null)
            {
                // The equipment id is looked up in the local object table. With no entry, the
                // equipment label keeps the template text.
                Type_Object objinfo = Local_Type_Object.getInstance().GetObj((uint)info.equipid);
                if (objinfo != null)
                {
                    // s_color opens the item's colour and [-] closes it, so only the name is
                    // coloured; then + and the level follow, and level 5 ends the text in +5.
                    Helper.ChangeLabeText(newchild.transform, "lb4", objinfo.s_color + objinfo.m_name + "[-]" + "+" + info.level);
                }
                Helper.ChangeLabeText(newchild.transform, "lb1", info.rank.ToString());
                Helper.ChangeLabeText(newchild.transform, "lb2", info.rolename);
                Helper.ChangeLabeText(newchild.transform, "lb3", Localization.Localize("professional " + info.profession.ToString()));
                // A VIP level of 0 or less hides the label, but it is still positioned next to the
                // name either way.
                Helper.ChangeLabeText(newchild.transform, "vip", "VIP" + info.vip.ToString());
                if (info.vip <= 0)
                {
                    SetGameobjetEnable(newchild.transform, "vip", false);
                }
                SetViplabelshowpostion(newchild.transform, "vip", "lb2");
            }
            // Ranks 1 to 3 hide the number label and show a medal sprite instead.
            if (info.rank <= 3)
            {
                SetGameobjetEnable(newchild.transform, "lb1", false);
                showTopthreeIcon(newchild, info.rank);
            }
            // The player's row is found by role name, and this also gives the own-rank label its
            // value.
            if (info.rolename == FTPlayerLocal.roleInfo.m_Name)
            {
                // Passing true also reaches labels on inactive children, such as a hidden VIP
                // label, so they are gold too if shown later.
                UILabel[] lbs = newchild.GetComponentsInChildren<UILabel>(true);
                foreach (UILabel lab in lbs)
                {
                    // Color components run from 0 to 1, so the 0-255 values are divided by 255.
                    lab.color = new Color(255, 206, 2, 255) / 255;
                }
                SetMyRankPlace(info.rank);
                isinrank = true;
            }
            // Yields after each row, so one row is added per frame.
            yield return 0;
        }
        Wait.stopWait("load");
        // If the player's name matched no row, the rank label shows the "no rank" text.
        if (!isinrank)
        {
            SetMyRankPlace(0);
        }
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", false);
    }

    /// <summary>
    /// Builds the guild list. Each row shows place, guild name, level, member count and value, and
    /// the player's guild is found by name.
    /// </summary>
    IEnumerator ShowUnionRankInfo(GM_GangRank rankinfo)
    {
        DeleteAllItemBeforeNextShow();
        PanelPositonReset();
        if (rankinfo == null)
        {
            yield return 0;
        }
        Transform clone = this.transform.Find("Camera/Panel/Anchor/Panel-Content/item_union");
        Transform parent = this.transform.Find("Camera/Panel/Anchor/Panel-Content/itemlist");
        if (clone == null || parent == null)
        {
            yield return 0;
        }
        int count = rankinfo.gangrank.Count;
        Wait.showLoad("load");
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", true);
        for (int i = 0; i < count; i++)
        {
            GameObject newchild = UnityEngine.Object.Instantiate(clone.gameObject) as GameObject;
            newchild.transform.parent = parent;
            newchild.transform.localPosition = new Vector3(0, -i * inter_y, 0);
            newchild.transform.localScale = Vector3.one;
            // Union rows are named by index rather than by a role id.
            newchild.name = "item" + i.ToString();
            newchild.SetActive(true);
            m_item_list.Add(newchild);
            GM_GangRankInfo info = rankinfo.gangrank[i];
            if (info != null)
            {
                // Guild rows show m_place from the reply rather than the loop index.
                Helper.ChangeLabeText(newchild.transform, "lb1", info.m_place.ToString());
                Helper.ChangeLabeText(newchild.transform, "lb2", info.m_gangName);
                Helper.ChangeLabeText(newchild.transform, "lb3", info.m_level.ToString());
                Helper.ChangeLabeText(newchild.transform, "lb4", info.m_people.ToString());
                Helper.ChangeLabeText(newchild.transform, "lb5", info.m_value.ToString());
            }
            // Guild places 1 to 3 get the medal in place of the number, as in the other lists.
            if (info.m_place <= 3)
            {
                SetGameobjetEnable(newchild.transform, "lb1", false);
                showTopthreeIcon(newchild, info.m_place);
            }
            // The name must be non-empty, so a player with no guild does not match a guild row
            // with an empty name.
            if (rankinfo.m_myGangName == rankinfo.gangrank[i].m_gangName && rankinfo.m_myGangName != string.Empty)
            {
                UILabel[] lbs = newchild.GetComponentsInChildren<UILabel>(true);
                foreach (UILabel lab in lbs)
                {
                    lab.color = new Color(255, 206, 2, 255) / 255;
                }
            }
            yield return 0;
        }

        // The own-rank label takes the server's m_myGangRank when the player has a guild name, and
        // shows no rank otherwise.
        if (rankinfo.m_myGangName != string.Empty)
        {
            SetMyRankPlace(rankinfo.m_myGangRank);
        }
        else
        {
            SetMyRankPlace(0);
        }

        Wait.stopWait("load");
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", false);
    }

    /// <summary>
    /// Builds the level, power or equipment list, whichever reply arrives, with place, name, job,
    /// level, value and VIP on each row.
    /// </summary>
    IEnumerator LoadRankInfo(GM_RankListReturn rankinfo)
    {
        DeleteAllItemBeforeNextShow();
        PanelPositonReset();
        if (rankinfo == null)
        {
            yield return 0;
        }
        Transform clone = this.transform.Find("Camera/Panel/Anchor/Panel-Content/item_normal");
        Transform parent = this.transform.Find("Camera/Panel/Anchor/Panel-Content/itemlist");
        if (clone == null || parent == null)
        {
            yield return 0;
        }
        Wait.showLoad("load");
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", true);
        int count = rankinfo.m_RankInfo.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject newchild = UnityEngine.Object.Instantiate(clone.gameObject) as GameObject;
            newchild.transform.parent = parent;
            newchild.transform.localPosition = new Vector3(0, -i * inter_y, 0);
            newchild.transform.localScale = Vector3.one;
            // This index name stays only when the entry is null. A real entry renames the row to
            // its role id below, which is what OnCheckPlayerInfoClick reads.
            newchild.name = "item" + i.ToString();
            newchild.SetActive(true);
            m_item_list.Add(newchild);
            GM_RankInfo info = rankinfo.m_RankInfo[i];
            if (info != null)
            {
                newchild.name = "item" + info.m_roleID.ToString();
                Helper.ChangeLabeText(newchild.transform, "lb1", info.m_place.ToString());

                Helper.ChangeLabeText(newchild.transform, "lb2", info.m_roleName);

                // The profession value is appended straight to the key, so profession 3 gives
                // professional 3.
                Helper.ChangeLabeText(newchild.transform, "lb3", Localization.Localize("professional " + info.m_Profession));
                Helper.ChangeLabeText(newchild.transform, "lb4", info.m_level.ToString());

                Helper.ChangeLabeText(newchild.transform, "lb5", info.m_value.ToString());

                Helper.ChangeLabeText(newchild.transform, "vip", "VIP" + info.m_VipLV.ToString());
                if (info.m_VipLV <= 0)
                {
                    SetGameobjetEnable(newchild.transform, "vip", false);
                }
                SetViplabelshowpostion(newchild.transform, "vip", "lb2");

            }
            if (info.m_place <= 3)
            {
                SetGameobjetEnable(newchild.transform, "lb1", false);
                showTopthreeIcon(newchild, info.m_place);
            }
            // A row is tinted gold when its role name is the local player's.
            if (info.m_roleName == FTPlayerLocal.roleInfo.m_Name)
            {
                UILabel[] lbs = newchild.GetComponentsInChildren<UILabel>(true);
                foreach (UILabel lab in lbs)
                {
                    lab.color = new Color(255, 206, 2, 255) / 255;
                }
            }
            yield return 0;
        }
        // The own rank comes from m_SelfInfo, not from scanning the rows.
        SetMyRankPlace(rankinfo.m_SelfInfo.m_place);
        Wait.stopWait("load");
        SetBoxcoliderEnable(this.transform, "Camera/Panel/Anchor/top-title/Boxcolider", false);
    }

    /// <summary>
    /// A place of 0 or less shows the localized "no rank" text instead of a number.
    /// </summary>
    void SetMyRankPlace(int place)
    {
        string _placevalue = Localization.Localize("no rank");
        if (place > 0)
        {
            _placevalue = place.ToString();
        }

        // The label is looked up on every call; if the path or label is missing, the text is not
        // shown.
        Transform _labeltrans = this.transform.Find("Camera/Panel/Anchor/myrank");
        if (_labeltrans != null)
        {
            UILabel _label = _labeltrans.GetComponent<UILabel>();
            if (_label != null)
            {
                _label.text = _placevalue;
            }
        }
    }

    /// <summary>
    /// Shows or hides the object at path under parent. A null parent or missing object changes
    /// nothing.
    /// </summary>
    void SetGameobjetEnable(Transform parent,string path,bool flag)
    {
        if (parent != null)
        {
            Transform _temp = parent.Find(path);
            // SetActive is called unless the object is already inactive and flag is false.
            if (_temp != null && _temp.gameObject.activeSelf | flag)
            {
                _temp.gameObject.SetActive(flag);
            }
        }
    }

    /// <summary>
    /// Plays the close sound. The guidance effect for the leaderboard is hidden and the window
    /// closed only when an FTWindowNewRank sits on this same object.
    /// </summary>
    void CloseWindow()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        FTWindowNewRank NewRank;
        NewRank = this.gameObject.GetComponent<FTWindowNewRank>();
        if (NewRank != null)
        {
            //引导隐藏
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD);

            NewRank.CloseWindow();
        }
    }

    void CheckBoxOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Tab toggles call this with their new state. Only the tab being switched on clears the rows
    /// and sends a request; the tab switched off does nothing.
    /// </summary>
    void ShowLevelRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
            // The request argument selects the list: 1 for level, 0 for power, 2 for equipment.
            model.notifyfunction("SendRequestRankInfo", 1);
        }
    }

    void ShowPowerRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
            model.notifyfunction("SendRequestRankInfo", 0);
        }
    }

    void ShowEquimentRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
            model.notifyfunction("SendRequestRankInfo", 2);
        }
    }

    void ShowUnionRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            // 2 switches to the guild header, and the guild list needs no argument.
            ChangeTitlePic(2);
            model.notifyfunction("SendRequestUnionInfo", null);
        }
    }

    /// <summary>
    /// Clears the rows and shows the other header; no request is sent, so no rows are built.
    /// </summary>
    void ShowKillRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
        }
    }

    void ShowDuanzaoRankInfo(bool flag)
    {
        if (flag)
        {
            DeleteAllItemBeforeNextShow();
            // 3 switches to the forging header before the forging list is requested.
            ChangeTitlePic(3);
            if (model != null) model.notifyfunction("SendRequestDuanZaoInfo", null);
        }
    }

    /// <summary>
    /// 1 shows the "other" header, 2 the union header and 3 the forging header. Any other value
    /// hides all three. Nothing changes unless all three headers are found.
    /// </summary>
    void ChangeTitlePic(int title)
    {
        // Only the flag for the chosen header is set, so 0 or 4 leaves all three false and hides
        // every header.
        bool isOther = false;
        bool isUnion = false;
        bool isDuanzao = false;
        if (title == 1)
        {
            isOther = true;
        }
        else if (title == 2)
        {
            isUnion = true;
        }
        else if (title == 3)
        {
            isDuanzao = true;
        }
        Transform _trans1 = this.transform.Find("Camera/Panel/Anchor/title/other");
        Transform _trans2 = this.transform.Find("Camera/Panel/Anchor/title/union");
        Transform _trans3 = this.transform.Find("Camera/Panel/Anchor/title/duanzao");

        if (_trans1 != null && _trans2 != null && _trans3 != null)
        {
            _trans1.gameObject.SetActive(isOther);
            _trans2.gameObject.SetActive(isUnion);
            _trans3.gameObject.SetActive(isDuanzao);
        }
    }

    /// <summary>
    /// Path-based form of ShowHideGameObject, looked up under this window; a missing path is
    /// ignored.
    /// </summary>
    void ShowHideGameObject(string objectpath, bool bSh)
    {
        Transform _temptrans = this.transform.Find(objectpath);
        if (_temptrans != null)
        {
            _temptrans.gameObject.SetActive(bSh);
        }
    }

    /// <summary>
    /// The clicked object's parent must be named "item" followed by a number. If the text after
    /// "item" is not an integer, nothing opens.
    /// </summary>
    void OnCheckPlayerInfoClick(GameObject item)
    {
        // Substring(4) drops the item prefix, so a row named item1052 gives 1052.
        string _name = item.transform.parent.name.Substring(4);
        int _roleId = -1;
        bool _flag = int.TryParse(_name, out _roleId);
        if (!_flag)
        {
            return;
        }

        int _rolecID = _roleId;
        // This window's object is passed along with the role id to the profile view.
        ViewProfileManager.GetInstance().OpenViewProfileUI(_rolecID, this.gameObject);
    }

    void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Unregisters so the model stops calling this destroyed object. It also stops the loading
    /// indicator in case the object is destroyed mid-build.
    /// </summary>
    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject(this.gameObject);
        }
        Wait.stopWait("load");
    }
}
