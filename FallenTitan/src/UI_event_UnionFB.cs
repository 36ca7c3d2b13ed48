/*
 * Drives the guild dungeon window. On Start it looks up the union model, registers this object
 * under "ShowAttackRanking" and "UpdateUnionFB", which match two handler methods here, and asks
 * the model to send the base-info request. UpdateUnionFB rebuilds AllFBs from the reply and fills
 * each entry from the local game.db tables. ShowAllUnionFB then lays out one background and one
 * info panel per dungeon along a horizontal strip. Each info panel is named with its fbid, and
 * that name is how the button handlers find the clicked dungeon again. OnDestroy removes the
 * registration.
 */
using UnityEngine;
using System;
using System;
using System.Collections.Generic;
/**
 * 公会副本. 
 */
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;

public partial class UI_event_UnionFB : MonoBehaviour
{
    /// <summary>
    /// Template under the background drag panel, found on the first CreateBgItem call and cached
    /// for every later one.
    /// </summary>
    private Transform                           m_tran_bgclone;
    private Transform                           m_tran_itemclone;
    /// <summary>
    /// Rank rows cloned by ShowAttackRanking, kept so the next ranking reply can destroy them
    /// before building new ones.
    /// </summary>
    private List<GameObject>                    AttackList;
    /// <summary>
    /// Dungeon list rebuilt on each UpdateUnionFB; until the first reply it is null and
    /// GetUnionFBInfo finds nothing.
    /// </summary>
    private List<UnionFbInfo>                   AllFBs;
    private UnionsModel                         m_model;

    private string          m_dragpanel_bgpath = "Camera/Anchor/Dragpanel_bg";
    private string          m_dragpanel_itempath = "Camera/Anchor/Dragpanel_item";
    /// <summary>
    /// Horizontal gap in local units between neighbouring panels; the panel at index 2 sits at x =
    /// 2 * 890 = 1780.
    /// </summary>
    private float           m_space = 890;

    /// <summary>
    /// Per-dungeon view data that merges the server reply (id, times left, progress, lock and kill
    /// state) with the local tables (icons, level, chapter, rewards).
    /// </summary>
    private class UnionFbInfo
    {
        public int fbid;
        public int chaperid;
        public int needlevel;
        public string nameicon;
        public string backicon;
        public string headicon;
        public List<int> rewards;
        public int lefttime;
        public float percent;
        public bool islock;
        public bool iskill;
        public UnionFbInfo()
        {
            // Created here so ReadUnionFBRewards can clear and fill it without a null check.
            this.rewards = new List<int>();
        }
    }

	void Start () {
        Initdata();
	}

    void OnDestroy()
    {
        // Unregisters only when Initdata found the model, so the model no longer holds this
        // destroyed object.
        if (this.m_model != null)
            this.m_model.UngisterViewObject(base.gameObject);
    }

    void Initdata()
    {
        this.m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
        // Without the union model nothing is registered and no request is sent, so the window
        // stays empty.
        if (this.m_model != null)
        {
            this.m_model.RegisterViewObject("ShowAttackRanking", base.gameObject);
            this.m_model.RegisterViewObject("UpdateUnionFB", base.gameObject);
            // Registration comes first, so this object is already listed under both names before
            // the request goes out.
            this.m_model.notifyfunction("SendUnionFBBaseInfoRequest", null);
        }
    }

    public static void OpenWindow()
    {
        var scene = FTSceneManager.GetManager().getMainScene();

        GTWindowManager.OpenWindow(scene, "ui/scene_union/unionFB", GTWindow.WindowLayer.Dialog, typeof(FTWindowUnionFB));
    }

    /**
     * 关闭副本UI
     * */
    private void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    /**
     * 查看伤害排行榜
     * */
    private void Btn_ViewAttack(GameObject item)
    {
        // The button's parent is the info panel that CreateFbInfoItem names with the fbid, so
        // parsing that name gives the dungeon; a non-numeric name does nothing.
        int fbid = 0;

        if (int.TryParse(item.transform.parent.name, out fbid))
        {
            Helper.Log("fbid:" + fbid);
            // The ranking panel opens at once; its rows are filled later by ShowAttackRanking when
            // the model delivers the reply.
            OpenCloseAttackRankUI(true);
            if (this.m_model != null)
                this.m_model.notifyfunction("SendUnionFBAttackRankRequest", fbid);
        }
    }

    private void Btn_closeAttackUI()
    {
        OpenCloseAttackRankUI(false);
    }

    private void Btn_EnterOnClicked(GameObject item)
    {
        int fbid = 0;

        if (int.TryParse(item.transform.parent.name, out fbid))
        {
            UnionFbInfo info = GetUnionFBInfo(fbid);
            // Entering needs the dungeon to be in AllFBs, because the chapter id comes from the
            // local table data stored there; otherwise an error prompt is shown.
            if (info != null)
            {
                // Other non-main windows are closed before the team UI opens.
                GTWindowManager.CloseNoMain();
                SendEnterFB(info.fbid, info.chaperid);
            }
            else
                PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("error!"));
        }
    }

    /// <summary>
    /// Linear search that returns the first entry with a matching fbid, or null when the list is
    /// null, empty or has no match.
    /// </summary>
    private UnionFbInfo GetUnionFBInfo(int fbid)
    {
        if (AllFBs != null)
        {
            int count = AllFBs.Count;
            for (int i = 0; i < count; ++i)
            {
                UnionFbInfo info = AllFBs[i];
                if (info == null)
                    continue;

                if (info.fbid == fbid)
                    return info;
            }
        }

        return null;
    }

    //which fb to enter
    private void SendEnterFB(int fbid, int chaperid)
    {
        TeamSystem_Model tmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        if (tmodel != null)
            tmodel.OpenTeamUI(fbid,chaperid,0,teamType.UnionFB);
    }

    /// <summary>
    /// Returns the UILabel text of the child at path, or an empty string when the parent, the child
    /// or its label is missing.
    /// </summary>
    private string GetLabelContent(Transform parent,string path)
    {
        string label = string.Empty;

        if (parent == null)
            return label;

        Transform tran_label = parent.Find(path);
        if (tran_label != null)
        {
            label = GetLabelContent(tran_label);
        }
        return label;
    }

    private string GetLabelContent(Transform tran_label)
    {
        string content = string.Empty;
        if (tran_label == null)
            return content;

        UILabel label = tran_label.GetComponent<UILabel>();

        if (label != null)
            content = label.text;

        return content;
    }

    private void Btn_FBRewardsOnclicked(GameObject item)
    {
        int goodID = 0;
        // Here the clicked object's own name is parsed as the goods id, not its parent's; a
        // non-numeric name shows nothing.
        if (int.TryParse(item.name,out goodID))
        {
            // The dialog position is set before the call that shows it.
            UtilityDialogFactory.pos = new Vector3(250f, 0, 0f);
            UtilityDialogFactory.ShowGoodsDialog((uint)goodID, 1, null, true);
        }

    }

    private void OpenCloseAttackRankUI(bool isVisible)
    {
        Helper.SetVisible(this.transform,"Camera/Anchor/HonorPanel",isVisible);
    }

    private void ShowAttackRanking(PBMessage.GM_GangFB_RankInfo_Return rdata)
    {
        if (rdata == null || rdata.rankinfo == null)
            return;

        // Old rows are destroyed before the new ones are built, so the list never mixes two
        // rankings.
        if (AttackList == null)
            AttackList = new List<GameObject>();
        else
        {
            foreach (GameObject attackitem in AttackList)
            {
                GameObject.DestroyImmediate(attackitem);
            }
            AttackList.Clear();
        }

        // Rows are cloned from a hidden template and placed beside it; if the template is missing,
        // the old rows are already gone and the list stays empty.
        Transform tran_clone = this.transform.Find("Camera/Anchor/HonorPanel/Details/offset/template");
        if (tran_clone == null)
        {
            Helper.LogError("UI_event_UnionFB/ShowAttackRangking() tran_clone is null!");
            return;
        }
        int count = rdata.rankinfo.Count;
        string color = string.Empty;
        // Rows whose role name equals the local player's get the "[FFFF00]" colour prefix, so the
        // player's own row stands out in yellow.
        string name = FTPlayerLocal.roleInfo.m_Name;
        for (int i = 0; i < count; ++i)
        {
            PBMessage.GM_GangFB_RankInfo info = rdata.rankinfo[i];
            if (info == null)
                continue;

            GameObject data = UnityEngine.Object.Instantiate(tran_clone.gameObject) as GameObject;
            data.transform.parent = tran_clone.parent;
            data.transform.localScale = Vector3.one;
            data.transform.name = info.rank.ToString();
            // Rows stack downward 55 units apart, so the row at i = 2 sits at y = -110.
            data.transform.localPosition = new Vector3(0f, -55 * i, 0f);
            data.gameObject.SetActive(true);
            if (info.rolename == name)
                color = "[FFFF00]";
            else
                color = string.Empty;
            Helper.ChangeLabeText(data.transform, "rank", color + info.rank.ToString());
            Helper.ChangeLabeText(data.transform, "name", color + info.rolename);
            Helper.ChangeLabeText(data.transform, "attack", color + info.totalmage.ToString());

            AttackList.Add(data);
        }
    }

    private void UpdateUnionFB(PBMessage.GM_GangFB_FBInfo_Return rdata)
    {
        if (rdata == null || rdata.fbinfo == null)
            return;

        // The list object is reused and only cleared, so fbid lookups always run against the
        // latest reply.
        if (AllFBs == null)
            AllFBs = new List<UnionFbInfo>();
        else
            AllFBs.Clear();
        int count = rdata.fbinfo.Count;
        for (int i = 0; i < count; ++i)
        {
            PBMessage.GM_GangFB_FBInfo data = rdata.fbinfo[i];
            if (data == null)
                continue;
            UnionFbInfo info = new UnionFbInfo();
            info.fbid = data.fbid;
            info.lefttime = data.lefttimes;
            info.percent = data.percent;
            // The challenge value maps to three states: 0 is locked, 1 is open, and any other
            // value is treated as killed.
            if (data.challenge == 0)
            {
                info.islock  = true;
                info.iskill = false;
            }
            else if (data.challenge == 1)
            {
                info.islock = false;
                info.iskill = false;
            }
            else
            {
                info.islock = false;
                info.iskill = true;
            }
            // The table reads only fill the display fields; if they fail, the icons stay null, the
            // chapter stays 0 and the entry is still added.
            ReadUnionFBInfoInTabel(info);
            ReadUnionFBRewards(info);
            AllFBs.Add(info);
        }

        ShowAllUnionFB(AllFBs);
    }

    private void ReadUnionFBInfoInTabel(UnionFbInfo info)
    {
        if (info == null)
            return;

        LocalConifg localconfig = LocalConifg.getInstance();
        // game.db is opened again for each dungeon read.
        if (!localconfig.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }

        localItem item;
        string sql = "select * from type_copy where id = " + info.fbid.ToString();
        // Only the first row of the result is read, and close is called only when that read
        // succeeds.
        if (localconfig.getLocalItem(sql, out item))
        {
            if (item.read())
            {
                // The fields take the copyicon, copynameicon and backicon columns in that order,
                // for backicon, nameicon and headicon.
                info.backicon = item.getByColumnName("copyicon", string.Empty);
                info.nameicon = item.getByColumnName("copynameicon", string.Empty);
                info.headicon = item.getByColumnName("backicon", string.Empty);
                // When a column is absent, the level defaults to 1 and the chapter to 0.
                info.needlevel = item.getByColumnName("minlevel", 1);
                info.chaperid = item.getByColumnName("chapter", 0);
                item.close();
            }
        }
    }

    /// <summary>
    /// The goods the dungeon drops, from type_copyloot, in table order.
    /// </summary>
    private void ReadUnionFBRewards(UnionFbInfo info)
    {
        if (info == null)
            return;

        // Cleared first, so calling this again for the same entry does not duplicate rewards.
        info.rewards.Clear();
        localItem item;
        if (LocalConifg.getInstance().getLocalItem("type_copyloot", (uint)info.fbid, "copyid", out item))
        {
            while (item.read())
            {
                info.rewards.Add(item.getByColumnName("objectid", 0));
            }
            item.close();
        }
    }

    /// <summary>
    /// The parameter hides the field of the same name; a panel's position comes from its index in
    /// this list.
    /// </summary>
    private void ShowAllUnionFB(List<UnionFbInfo> AllFBs)
    {

        if (AllFBs != null)
        {
            int count = AllFBs.Count;
            for (int i = 0; i < count; ++i)
            {
                UnionFbInfo info = AllFBs[i];
                if (info == null)
                    continue;
                // Both panels receive the same index, so each background lines up under its info
                // panel at index * m_space.
                CreateBgItem(i);
                CreateFbInfoItem(info, i);
            }
        }
    }

    private void CreateBgItem(int index)
    {
        if (m_tran_bgclone == null)
        {
            m_tran_bgclone = this.transform.Find(m_dragpanel_bgpath + "/itemclone");
            if (m_tran_bgclone == null)
                return;
        }

        // An existing "item<index>" object from an earlier refresh is reused, so refreshing does
        // not stack duplicate backgrounds.
        Transform tran_prefab = this.transform.Find(m_dragpanel_bgpath + "/item" + index.ToString());
        GameObject item;
        if (tran_prefab != null)
        {
            item = tran_prefab.gameObject;
        }
        else
        {
            item = GameObject.Instantiate(m_tran_bgclone.gameObject) as GameObject;
            item.transform.parent = m_tran_bgclone.parent;
            item.name = "item" + index.ToString();
            item.gameObject.SetActive(true);
        }

        item.transform.localScale = Vector3.one;
        item.transform.localPosition = new Vector3(index * m_space, 0, 0);
    }

    private void CreateFbInfoItem(UnionFbInfo info,int index)
    {
        if (m_tran_itemclone == null)
        {
            m_tran_itemclone = this.transform.Find(m_dragpanel_itempath + "/itemclone");
            if (m_tran_itemclone == null)
                return;
        }

        // Info panels are found by fbid rather than by index, so a dungeon keeps its panel across
        // refreshes even if the order changes.
        Transform tran_prefab = this.transform.Find(m_dragpanel_itempath + "/" + info.fbid.ToString());
        GameObject item;
        if (tran_prefab != null)
        {
            item = tran_prefab.gameObject;
        }
        else
        {
            item = GameObject.Instantiate(m_tran_itemclone.gameObject) as GameObject;
            item.transform.parent = m_tran_itemclone.parent;
            // The fbid name is what Btn_ViewAttack and Btn_EnterOnClicked parse from a button's
            // parent.
            item.name = info.fbid.ToString();
            item.gameObject.SetActive(true);
        }
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = new Vector3(index * m_space, 0, 0);

        Transform tran_progress = item.transform.Find("Progress Bar");
        if (tran_progress != null)
        {
            UISlider slider = tran_progress.GetComponent<UISlider>();
            if (slider != null)
                slider.sliderValue = info.percent;

            // The percentage label is truncated, not rounded: a percent of 0.456 gives 45 and the
            // text "45%".
            int value = (int)(info.percent * 100);
            Helper.ChangeLabeText(tran_progress, "value", value.ToString() + "%");
        }
        // The remaining-times count gets the cyan prefix and is put into the localized "union FB
        // tips 6" format string.
        string time = "[00FFFF]" + info.lefttime.ToString() ;
        Helper.ChangeLabeText(item.transform,"LockInfo/unlocklevel", string.Format(Localization.Localize("union FB tips 6"),time));
        Helper.ChangeTexture(item.transform, "FBIcons/icon", info.backicon);
        Helper.ChangeTexture(item.transform, "FBIcons/nameIcon", info.nameicon);
        Helper.ChangeTexture(item.transform, "FBIcons/headIcon", info.headicon);

            // Locked dungeons show the lock and a disabled button with "union FB tips 4"; killed
            // ones hide the lock and disable the button with "union FB tips 5"; open ones hide the
            // lock and enable the button with "union FB tips 4".
            if (info.islock)
            {
                Helper.SetVisible(item.transform, "LockInfo/lock", true);
                Helper.SetButtonClickState(item.transform, "Btn_enter", false);
                Helper.ChangeLabeText(item.transform, "Btn_enter/Label", Localization.Localize("union FB tips 4"));
            }
            else
            {
                Helper.SetVisible(item.transform, "LockInfo/lock", false);
                if (info.iskill)
                {
                    Helper.SetButtonClickState(item.transform, "Btn_enter", false);
                    Helper.ChangeLabeText(item.transform, "Btn_enter/Label", Localization.Localize("union FB tips 5"));
                }
                else
                {
                    Helper.SetButtonClickState(item.transform, "Btn_enter", true);
                    Helper.ChangeLabeText(item.transform, "Btn_enter/Label", Localization.Localize("union FB tips 4"));
                }
            }
    }
}
