/*
 * Drives a dungeon-selection window with two tabs: a list of elite dungeons and a single devil
 * dungeon. Awake asks the elite model for the player's dungeon list. The reply reaches SaveData,
 * which splits entries by kind into a dictionary keyed by dungeon type id plus one devil record,
 * then opens the tab stored in fb_type. The elite tab builds one cloned list item per chapter 3
 * row of the local type_copy table and joins it with the server data. Selecting an item updates
 * m_fbtypeid, which the record panel, loot icons and EnterBattle all read. SaveDefaultFb must run
 * before the reply is handled for its tab and preselected dungeon to apply.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using FallenTitan;
using PBMessage;
using UnityEngine;
using ZalveFen;



/// <summary>
/// Unity component on the window root. Every lookup below is a Transform.Find path under
/// Camera/Anchor/Panel, so renaming a node in the prefab makes the matching Find return null and
/// the next member access throw.
/// </summary>
public class Ui_Event_Elitefb : MonoBehaviour
{
    /// <summary>
    /// Horizontal distance between neighbouring list items and between marker positions. Item n
    /// sits at x = n * 215, so the fourth item (n = 3) is at 645.
    /// </summary>
    float FB_INTEVAL = 215;
    /// <summary>
    /// Tab to show when the list reply arrives. It is set through SaveDefaultFb and read by
    /// SaveData both to press the checkbox and to choose the panel.
    /// </summary>
    Special_FB fb_type;
    /// <summary>
    /// When true, ShowEliteFb shows the Quality_up effect and immediately sends SendIfOpen with
    /// if_open false.
    /// </summary>
    bool If_openeffect;
    /// <summary>
    /// Dungeon id whose loot rows ShowDevilReward reads for the devil tab.
    /// </summary>
    int DEVIL_FBID = 1401;
    /// <summary>
    /// Id of the elite dungeon to preselect. ShowEliteFb highlights the item with this id, scrolls
    /// to its page and makes it the current selection.
    /// </summary>
    int default_fbid = Convert.ToInt32(StableGoodsId.First_Elitefbid);

    /// <summary>
    /// Read only by EnterBattle, which calls FinishiGuide when it is true.
    /// </summary>
    bool HaveGuide;
    Transform m_guide;
    /// <summary>
    /// Id of the currently selected elite dungeon. ShowGetMedal builds its loot query from it and
    /// EnterBattle sends it as the scene id.
    /// </summary>
    int m_fbtypeid;
    /// <summary>
    /// Server data for elite dungeons (kind 0), keyed by fbtypeid. An id absent here is drawn
    /// locked and can't be entered.
    /// </summary>
    Dictionary<int, elitefbdata> m_elitefbdatas;
    Elitefb_info_model elitemodel;
    /// <summary>
    /// Server data for the devil dungeon. It stays null until a reply holds an entry with non-zero
    /// kind; if several such entries arrive, the last one wins.
    /// </summary>
    elitefbdata m_devilfbdatas;
    /// <summary>
    /// Time of the last accepted battle request. It starts at DateTime.MinValue, so the first click
    /// always passes the two-second check in EnterBattle.
    /// </summary>
    DateTime Last_click_time;
    TeamSystem_Model m_Team_Model;
    /// <summary>
    /// Stores this instance in the static m_instance so getinstance returns it.
    /// </summary>
    private Ui_Event_Elitefb()
    {
        m_instance = this;
    }


    // Use this for initialization
    void Start()
    {
        // The team model is kept here for MakeTeam.
        m_Team_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        // Opens game.db for the type_copy and type_copyloot queries. The returned flag is not
        // checked here; LoadDataFromDB logs the failure itself.
        LoadDataFromDB();
        m_guide = gameObject.transform.Find("Camera/Anchor/Panel/Elite/TaskGuide");
        Transform tiredinfo = gameObject.transform.Find("Camera/Anchor/Panel/Elite/tired");
        UILabel lal_tirednum = tiredinfo.transform.Find("Label value").GetComponent<UILabel>();
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        uint viplv = vip.m_viplv;
        // Maximum tired value for the player's VIP level. The label reads current/max, for example
        // 60/120.
        int maxtired = ChooseFBModel.GetTiredValue(0,(int)viplv);
        lal_tirednum.text = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue.ToString() + "/" + maxtired.ToString();
        UISprite sp_tirednum = tiredinfo.transform.Find("tired value").GetComponent<UISprite>();
        // Fill fraction for the tired bar; 60 / 120 = 0.5 fills half. The float casts keep the
        // fraction, whereas integer division would give 0.
        float scale = (float)FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue / (float)maxtired;

        UpdateSprite(sp_tirednum, scale);

        ActivityGuide();
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        // Registered under the name returnBuyId, which matches the tired-purchase handler below.
        model.RegisterViewObject("returnBuyId", gameObject);
    }


    /// <summary>
    /// Write-only property. The flag takes effect the next time ShowEliteFb runs.
    /// </summary>
    public bool setif_openeffect
    {
        set
        {
            If_openeffect = value;
        }
    }

    static Ui_Event_Elitefb m_instance;
    /// <summary>
    /// Returns the instance stored by the constructor. It creates one through the constructor only
    /// when none has been stored yet.
    /// </summary>
    public static Ui_Event_Elitefb getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Ui_Event_Elitefb();
        }
        return m_instance;
    }

    void Awake()
    {
        // The model is registered under the name SaveData, matching the handler that parses the
        // list reply. The list request is sent right after registering.
        elitemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
        elitemodel.RegisterViewObject("SaveData", gameObject);
        elitemodel.notifyfunction("SendForEliteFblist", null);
     
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        // The name requestFBReturn matches the handler below that reports a failed battle-entry
        // request.
        model.RegisterViewObject("requestFBReturn", gameObject);
        // SaveData, ShowEliteFb, Listen and EnterBattle all use this dictionary, so it must exist
        // before the reply is handled.
        m_elitefbdatas = new Dictionary<int, elitefbdata>();
    }


    void OnDestroy()
    {
    }


    /// <summary>
    /// Sets a filled sprite to a fraction between 0 and 1. A null sprite is ignored.
    /// </summary>
    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
            return;
        // A fraction above one empties the bar instead of filling it. For example, 150 / 120 =
        // 1.25 gives fillAmount 0.
        if (scale > 1.0f)
        {
            sprite.fillAmount = 0;
            return;
        }
        else
        {
            sprite.fillAmount = scale;
        }
    }
    /// <summary>
    /// Stores which tab and which elite dungeon SaveData should show. Call it before the list reply
    /// is processed, since SaveData reads both values.
    /// </summary>
    public void SaveDefaultFb(int fbid,Special_FB fbtype)
    {
        default_fbid = fbid;
        fb_type = fbtype;
    }
    /// <summary>
    /// Handles the elite list reply. It copies each entry into an elitefbdata, then presses the
    /// matching tab checkbox and draws that tab.
    /// </summary>
    void SaveData(GM_EliteFBs fbs)
    {

        for (int i = 0; i < fbs.fbdatas.Count; i++)
        {
            // Kind 0 entries are elite dungeons; every other kind is stored as the single devil
            // dungeon.
            if (fbs.fbdatas[i].kind == 0)
            {
                elitefbdata fbdata = new elitefbdata();
                fbdata.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                fbdata.m_recordtime = fbs.fbdatas[i].recordtime;
                fbdata.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                fbdata.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                fbdata.Last_times = fbs.fbdatas[i].todaylefttimes;
                // The server flag is inverted: isunlock 0 means locked.
                fbdata.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                fbdata.m_monsterlevel = fbs.fbdatas[i].currentlevel;
                // Dictionary.Add throws ArgumentException when the same fbtypeid is already
                // present. The reply must therefore not repeat ids, and the dictionary must not
                // already hold them.
                m_elitefbdatas.Add(fbdata.m_fbtypeid, fbdata);
            }
            else
            {
                // A new object replaces any earlier devil record, so only the last non-zero-kind
                // entry survives.
                m_devilfbdatas = new elitefbdata();
                m_devilfbdatas.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                m_devilfbdatas.m_recordtime = fbs.fbdatas[i].recordtime;
                m_devilfbdatas.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                m_devilfbdatas.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                m_devilfbdatas.Last_times = fbs.fbdatas[i].todaylefttimes;
                m_devilfbdatas.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                m_devilfbdatas.m_monsterlevel = fbs.fbdatas[i].currentlevel;
            }

        }

        // The checkbox is pressed before the panels are drawn, so the tab buttons agree with the
        // visible panel.
        MakeCheckboxPress(fb_type);

        if (fb_type == Special_FB.Elitefb)
        {
            ShowEliteFb();
            ShowGetMedal();
        }
        else
        {
            // Any tab other than Elitefb shows the devil panel. The elite panel is hidden so only
            // one panel is visible.
            Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
            Transform devilfb = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
            elitefb.gameObject.SetActive(false);
            devilfb.gameObject.SetActive(true);
            ShowDevilsFb();
            ShowDevilReward();
        }
    }


    //菁英副本
    void ShowEliteFbList(GM_EliteFBs fbs)
    {
        // Builds the elite list straight from a reply. It highlights the item whose id equals the
        // first elite id at the list origin, and it makes the first row (fbcount 0) the current
        // selection and fills its best record.
        Transform fblist = gameObject.transform.Find("Camera/Anchor/Panel/Elite/Panel fblist");
        Transform sample = fblist.transform.Find("sample");
        // The template is activated so that its clones start active; it is hidden again at the
        // end.
        sample.gameObject.SetActive(true);
        // Removes clones from an earlier build while keeping the template by name. Without
        // includeInactive, only active children are returned.
        XShowForDestroy[] xs = fblist.GetComponentsInChildren<XShowForDestroy>();
        foreach (XShowForDestroy x in xs)
        {
            if (x.gameObject.name != "sample")
            {
                DestroyImmediate(x.gameObject);
            }
        }
        
        // Same split as SaveData. Add throws on an id already stored, so this and SaveData can't
        // both fill the dictionary with the same ids.
        for (int i = 0; i < fbs.fbdatas.Count; i++)
        {
            if (fbs.fbdatas[i].kind == 0)
            {
                elitefbdata fbdata = new elitefbdata();
                fbdata.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                fbdata.m_recordtime = fbs.fbdatas[i].recordtime;
                fbdata.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                fbdata.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                fbdata.Last_times = fbs.fbdatas[i].todaylefttimes;
                fbdata.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                fbdata.m_monsterlevel = fbs.fbdatas[i].currentlevel;
                m_elitefbdatas.Add(fbdata.m_fbtypeid, fbdata);
            }
            else
            {
                m_devilfbdatas = new elitefbdata();
                m_devilfbdatas.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                m_devilfbdatas.m_recordtime = fbs.fbdatas[i].recordtime;
                m_devilfbdatas.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                m_devilfbdatas.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                m_devilfbdatas.Last_times = fbs.fbdatas[i].todaylefttimes;
                m_devilfbdatas.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                m_devilfbdatas.m_monsterlevel = fbs.fbdatas[i].currentlevel;
            }

        }

        int fbcount = 0;
        // Every type_copy row with chapter 3 becomes one list item, in the order the query returns
        // the rows.
        string sql = "select * from type_copy where chapter = 3 ";
        localItem fbs_pitem = null;
        bool bret = LocalConifg.getInstance().getLocalItem(sql, out fbs_pitem);
        // Without a result set no items are built, and the template is left as the only child.
        if (bret && fbs_pitem != null)
        {
            while (fbs_pitem.read())
            {
                // Each clone is reparented under the template's parent and placed at x = count *
                // 215 with unit scale, so items line up left to right.
                GameObject fbitem = Instantiate(sample.gameObject) as GameObject;
                fbitem.gameObject.name = "fblist " + fbcount.ToString();
                fbitem.transform.parent = sample.transform.parent;
                fbitem.transform.localPosition = new Vector3(FB_INTEVAL * fbcount, 0.0f, 0.0f);
                fbitem.transform.localScale = Vector3.one;
                elitefbdata fbdata = new elitefbdata();
                // TryGetValue sets fbdata to null when the id has no server data, which discards
                // the new instance. The null branch below then draws the item locked.
                m_elitefbdatas.TryGetValue(fbs_pitem.getByColumnName("id", 0), out fbdata);
                UILabel lal_recordtime = fbitem.transform.Find("Label record").GetComponent<UILabel>();
                UILabel lal_dayfbcount = fbitem.transform.Find("Label count").GetComponent<UILabel>();
                Transform locked = fbitem.transform.Find("Sprite lock");
                Transform sp_fb = fbitem.transform.Find("Sprite gray");
                Transform fblevel = fbitem.transform.Find("level");
                if (fbdata != null)
                {
                    // Only the item whose id equals the first elite id gets the selection marker,
                    // placed at the list origin.
                    if (fbdata.m_fbtypeid == Convert.ToInt32(StableGoodsId.First_Elitefbid))
                    {
                        Transform chose = fblist.transform.Find("chose");
                        chose.transform.localPosition = Vector3.zero;
                        chose.gameObject.SetActive(true);
                    }
                    // A record time of -1 means no record yet, so a localized placeholder is shown
                    // instead of a formatted time.
                    if (fbdata.m_recordtime == -1)
                    {
                        lal_recordtime.text = Localization.Localize("no record 1");
                    }
                    else
                    {
                        lal_recordtime.text = ChangeTime(fbdata.m_recordtime);
                    }
                    // Builds the attempts-left text in red, using NGUI colour markup, between two
                    // localized fragments.
                    lal_dayfbcount.text = "[FF0000]" + Localization.Localize("no record 7") + fbdata.Last_times.ToString() + Localization.Localize("no record 8");
                    if (fbdata.m_islock)
                    {
                        sp_fb.gameObject.SetActive(true);
                        locked.gameObject.SetActive(true);
                    }
                    else
                    {
                        sp_fb.gameObject.SetActive(false);
                        locked.gameObject.SetActive(false);
                    }
                    fblevel.gameObject.SetActive(true);
                    // The first row becomes the selected dungeon and fills the record panel. A
                    // negative best time shows the placeholder with no name.
                    if (fbcount == 0)
                    {
                        m_fbtypeid = fbdata.m_fbtypeid;
                        if (fbdata.hightest_recordtime < 0)
                        {
                            ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                        }
                        else
                        {
                            ShowCurHightestRecord(ChangeTime(fbdata.hightest_recordtime), fbdata.hightest_recordrole);
                        }
                    }
                    SetLevelValue(fbitem.transform, fbdata.m_monsterlevel);
                }
                else
                {
                    lal_recordtime.text = Localization.Localize("no record 1");
                    lal_dayfbcount.text = Localization.Localize("no record 2");
                    sp_fb.gameObject.SetActive(true);
                    locked.gameObject.SetActive(true);
                    fblevel.gameObject.SetActive(false);
                }

                UILabel bossname = fbitem.transform.Find("bossname").GetComponent<UILabel>();
                bossname.text = fbs_pitem.getByColumnName("name", "0");
                UILabel lal_fbid = fbitem.transform.Find("Label fbid").GetComponent<UILabel>();
                // The dungeon id is kept in a label so Listen can read it back from the clicked
                // item.
                lal_fbid.text = fbs_pitem.getByColumnName("id", 0).ToString();
                UITexture m_ico = fbitem.transform.Find("fb_icon").GetComponent<UITexture>();
                string imagename = fbs_pitem.getByColumnName("backicon", "0");
                Helper.Log(imagename);
                setTexture(m_ico, imagename);
                // Listen receives selection changes of each item.
                UIEventListener.Get(fbitem.gameObject).onSelect = Listen;
                fbcount++;
            }
        }
        fbs_pitem.close();
        sample.gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes the best time into the bottom-left record label, adding the holder's name on a second
    /// line. An empty name shows the time alone.
    /// </summary>
    void ShowCurHightestRecord(string recordtime,string recordname)
    {
        Transform panel_left = gameObject.transform.Find("Camera/Anchor/Panel/Elite/buttom_left");
        UILabel lal_recordtime = panel_left.transform.Find("Label record").GetComponent<UILabel>();
        if (recordname == string.Empty)
        {
            lal_recordtime.text = recordtime;
        }
        else
        {
            lal_recordtime.text = recordtime + "\n" + recordname;
        }
    }

    /// <summary>
    /// Shows a level as one or two digit sprites named by digit. Child '1' holds the tens digit, or
    /// the only digit when the level is below 10, in which case child '2' is hidden. For example,
    /// 37 shows '3' and '7', and 5 shows '5' alone.
    /// </summary>
    void SetLevelValue(Transform fb,int level)
    {
        Transform levelsp = fb.transform.Find("level");
        Transform power2 = levelsp.transform.Find("1");
        Transform power1 = levelsp.transform.Find("2");

        if (level / 10 < 1)
        {
            power1.gameObject.SetActive(false);
            UISprite v = power2.gameObject.GetComponent<UISprite>();
            v.spriteName = level.ToString();
        }
        else
        {
            UISprite tensSprite = power2.gameObject.GetComponent<UISprite>();
            UISprite onesSprite = power1.GetComponent<UISprite>();

            tensSprite.spriteName = (level / 10).ToString();
            onesSprite.spriteName = (level % 10).ToString();
        }

    }

    /// <summary>
    /// Formats a count of seconds as HH:MM:SS with two-digit fields. For example, 3725 gives minute
    /// 62, which splits into hour 1 and minute 2 with second 5, so '01:02:05'; 125 stays under an
    /// hour and gives '00:02:05'.
    /// </summary>
    string ChangeTime(int time)
    {
        string strtime = string.Empty;
        int hour = 0; ;
        int minute = time / 60;
        // Hours are split off only from 60 minutes up. Below that, the hour field is the fixed
        // text '00:'.
        if (minute > 59)
        {
            hour = minute / 60;
            // Padding works by string length: a one-character value gets a leading zero. Callers
            // check for -1 or negative times before calling.
            if (hour.ToString().Length > 1)
            {
                strtime = hour.ToString() + ":";
            }
            else
            {
                strtime = "0" + hour.ToString() + ":";
            }
            minute = minute % 60;

            if (minute.ToString().Length > 1)
            {
                strtime = strtime + minute.ToString() + ":";
            }
            else
            {
                strtime = strtime + "0" + minute.ToString() + ":";
            }
        }
        else
        {
            strtime = "00:";
            if (minute.ToString().Length > 1)
            {
                strtime = strtime + minute.ToString() + ":";
            }
            else
            {
                strtime = strtime + "0" + minute.ToString() + ":";
            }
        }
        int second = time % 60;
        if (second.ToString().Length > 1)
        {
            strtime = strtime + second.ToString();

        }
        else
        {
            strtime = strtime + "0" + second.ToString();
        }
        return strtime;
    }

    void ActivityGuide()
    {
    }
    void FinishiGuide()
    {
    }
    /// <summary>
    /// Sends the battle-entry request for m_fbtypeid at most once per two seconds. Quicker clicks
    /// only get a prompt and don't reset the timer.
    /// </summary>
    void EnterBattle()
    {
        TimeSpan cmp = DateTime.Now - Last_click_time;
        if (cmp.TotalSeconds > 2)
        {
            Last_click_time = DateTime.Now;
            // An id without server data is never sent. The click time has still been updated, so
            // another click within two seconds is refused.
            if (m_elitefbdatas.ContainsKey(m_fbtypeid))
            {
                string sound_url = "uieffect/OpenWindow.mp3";
                StartCoroutine(AudioManager.singleton().playEff(sound_url));
                GM_BattlePVE_Request PVEFB_MSG = new GM_BattlePVE_Request();
                PVEFB_MSG.roleid = (uint)(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID);
                PVEFB_MSG.PVESceneID = m_fbtypeid;
                // Chapter 4 and hardlevel 0 are fixed for every elite request.
                PVEFB_MSG.chapterid = 4;
                PVEFB_MSG.hardlevel = 0;
                ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
                model.notifyfunction("SendEnterFbMsg", PVEFB_MSG);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no tidy 0"));
        }
        if(HaveGuide == true)
        {
            FinishiGuide();
        }
       
    }

    /// <summary>
    /// Reports a failed entry. Any non-zero result is shown as the localized text for 'no result '
    /// plus the code, so code 3 looks up 'no result 3'. A zero result shows nothing.
    /// </summary>
    void requestFBReturn(PBMessage.GM_BattleFBServerInfo result)
    {
       
        if (result.result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no result " + result.result.ToString()));
        }
    }

    /// <summary>
    /// Selection handler for the list items. Only the select event (state true) does anything.
    /// </summary>
    void Listen(GameObject go, bool state)
    {
        Transform fblist = gameObject.transform.Find("Camera/Anchor/Panel/Elite/Panel fblist/chose");
        if (state)
        {
            string sound_url = "uieffect/OpenWindow.mp3";
            StartCoroutine(AudioManager.singleton().playEff(sound_url));
            Helper.Log(go.gameObject);
            // Items are named 'fblist N', and the text after the last space is the item's index.
            // For example, 'fblist 3' gives 3, which places the marker at 3 * 215 = 645.
            int pos = go.gameObject.name.LastIndexOf(" ");
          
            int i = Convert.ToInt32(go.gameObject.name.Substring(pos+1));
            UILabel lal_fbid = go.transform.Find("Label fbid").GetComponent<UILabel>();
            // The dungeon id comes from the item's label, not from its index.
            int fbid = Convert.ToInt32(lal_fbid.text);
            elitefbdata fbdata;
            Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
            Transform bottomright = elitefb.transform.Find("buttom_right/Image Button");
            Transform bottomrightgray = elitefb.transform.Find("buttom_right/Image Button gray");
            if (m_elitefbdatas.ContainsKey(fbid))
            {
                m_fbtypeid = fbid;
                if (m_elitefbdatas.TryGetValue(fbid, out fbdata))
                {
                    if (fbdata.hightest_recordtime < 0)
                    {
                        ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                    }
                    else
                    {
                        ShowCurHightestRecord(ChangeTime(fbdata.hightest_recordtime), fbdata.hightest_recordrole);
                    }
                    // The battle button is greyed when no attempts remain today or the dungeon is
                    // locked.
                    if (fbdata.Last_times == 0 || fbdata.m_islock)
                    {
                        bottomright.gameObject.SetActive(false);
                        bottomrightgray.gameObject.SetActive(true);
                    }
                    else
                    {
                        bottomright.gameObject.SetActive(true);
                        bottomrightgray.gameObject.SetActive(false);
                    }
                }
                fblist.gameObject.SetActive(true);
                fblist.transform.localPosition = new Vector3(i * FB_INTEVAL, 0, 0);
                // Refreshes the loot icons for the newly selected id.
                ShowGetMedal();
            }
            else
            {
                // An item without server data is not selected. Instead, the player is told which
                // dungeon to clear first: its name comes from the type_copy row named in this
                // row's parentid column.
                localItem item = null;
                LocalConifg.getInstance().getLocalItem("type_copy", (uint)fbid, out item);
                if (item != null)
                {
                    if (item.read())
                    {
                        localItem localitem;
                        int parentid = item.getByColumnName("parentid", 0);
                        LocalConifg.getInstance().getLocalItem("type_copy", (uint)parentid, out localitem);
                        if (localitem != null)
                        {
                            if (localitem.read())
                            {
                                string parentname = localitem.getByColumnName("name", "0");
                                string promptstr = Localization.Localize("no record 5") + "[FF0000]" + parentname + "[FFFFFF]" + Localization.Localize("no record 6");
                                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, promptstr);
                            }

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the elite loot buttons from the type_copyloot rows of the selected dungeon. A row with
    /// position p goes to 'Image Button p+1', so position 0 fills 'Image Button 1'. Rows with no
    /// such button or an unknown object id are skipped, and buttons without a row keep their
    /// previous content.
    /// </summary>
    void ShowGetMedal()
    {
        Transform bottomright = gameObject.transform.Find("Camera/Anchor/Panel/Elite/buttom_right");
        string sql = "select * from type_copyloot where copyid = " + m_fbtypeid;
        localItem fbs_pitem = null;
        bool bret = LocalConifg.getInstance().getLocalItem(sql, out fbs_pitem);
        if (bret && fbs_pitem != null)
        {
            while (fbs_pitem.read())
            {
                int id = fbs_pitem.getByColumnName("position", 0);
                int objid = fbs_pitem.getByColumnName("objectid", 0);
                Transform ImageButton = bottomright.transform.Find("Image Button " + (id+1));
                if (ImageButton != null)
                {
                    Transform geticon = ImageButton.transform.Find("fb_geticon");
                    UITexture icon = geticon.GetComponent<UITexture>();
                    Local_Type_Object obj = Local_Type_Object.getInstance();
                    Type_Object item_type = obj.GetObj((uint)objid);
                    if (item_type != null)
                    {
                        string imagename = item_type.m_objecticon;
                        setTexture(icon, imagename);
                        UILabel lal_name = ImageButton.transform.Find("Label").GetComponent<UILabel>();
                        lal_name.text = item_type.m_name;
                        UILabel typeid = ImageButton.transform.Find("typeid").GetComponent<UILabel>();
                        // Stores the object id for ClickMedal to read back.
                        typeid.text = objid.ToString();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Opens the item detail dialog for the object id stored on the clicked loot button.
    /// </summary>
    void ClickMedal(GameObject btn_obj)
    {
        string sound_url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound_url));
        UILabel lal_typeid = btn_obj.transform.Find("typeid").GetComponent<UILabel>();
        int item_id = Convert.ToInt32(lal_typeid.text);
        // The dialog position is a static on the factory, so it is set just before showing.
        UtilityDialogFactory.pos = new Vector3(0, -120, 0);
        UtilityDialogFactory.ShowGoodsDialog((uint)item_id, 1, null, false);


       
    }

    /// <summary>
    /// Switches to the devil tab and redraws it from the stored devil data and loot table.
    /// </summary>
    void ToDevil()
    {
        string sound_url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound_url));
        Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
        Transform devilfb = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
        elitefb.gameObject.SetActive(false);
        devilfb.gameObject.SetActive(true);
        ShowDevilsFb();
        ShowDevilReward();
    }

    /// <summary>
    /// Switches to the elite tab. The list is rebuilt from scratch each time.
    /// </summary>
    void ToElite()
    {
        string sound_url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound_url));
        Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
        Transform devilfb = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
        elitefb.gameObject.SetActive(true);
        devilfb.gameObject.SetActive(false);
        ShowEliteFb();
        ShowGetMedal();
    }

    /// <summary>
    /// Builds the elite list from stored server data and preselects default_fbid. For that item it
    /// moves the marker, scrolls to the item's page, and sets the record panel and the battle
    /// button.
    /// </summary>
    void ShowEliteFb()
    {
        Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
        Transform Quality_up = elitefb.transform.Find("Quality_up");
        if (Quality_up != null)
        {
            if (If_openeffect)
            {
                Quality_up.gameObject.SetActive(true);
                EliteId eliteid = new EliteId();
                eliteid.if_open = false;
                elitemodel.notifyfunction("SendIfOpen", eliteid);
            }
            else {
                Quality_up.gameObject.SetActive(false);
            }
        }
        Transform fblist = elitefb.transform.Find("Panel fblist");
        Transform sample = fblist.transform.Find("sample");
        Transform bottomright = elitefb.transform.Find("buttom_right/Image Button");
        Transform bottomrightgray = elitefb.transform.Find("buttom_right/Image Button gray");
        sample.gameObject.SetActive(true);
        // Removes clones from the last build, keeping the template, so switching tabs repeatedly
        // doesn't stack items.
        XShowForDestroy[] xs = fblist.GetComponentsInChildren<XShowForDestroy>();
        foreach (XShowForDestroy x in xs)
        {
            if (x.gameObject.name != "sample")
            {
                DestroyImmediate(x.gameObject);
            }
        }
        int fbcount = 0;
        string sql = "select * from type_copy where chapter = 3 ";
        localItem fbs_pitem = null;
        bool bret = LocalConifg.getInstance().getLocalItem(sql, out fbs_pitem);
        if (bret && fbs_pitem != null)
        {
            while (fbs_pitem.read())
            {
                GameObject fbitem = Instantiate(sample.gameObject) as GameObject;
                fbitem.gameObject.name = "fblist " + fbcount.ToString();
                fbitem.transform.parent = sample.transform.parent;
                fbitem.transform.localPosition = new Vector3(FB_INTEVAL * fbcount, 0.0f, 0.0f);
                fbitem.transform.localScale = Vector3.one;
                elitefbdata fbdata = new elitefbdata();
                int copyid = fbs_pitem.getByColumnName("id", 0);
                m_elitefbdatas.TryGetValue(copyid, out fbdata);
                UILabel lal_recordtime = fbitem.transform.Find("Label record").GetComponent<UILabel>();
                UILabel lal_dayfbcount = fbitem.transform.Find("Label count").GetComponent<UILabel>();
                Transform locked = fbitem.transform.Find("Sprite lock");
                Transform sp_fb = fbitem.transform.Find("Sprite gray");
                Transform fblevel = fbitem.transform.Find("level");
                if (fbdata != null)
                {
                    
                    if (fbdata.m_fbtypeid == default_fbid)
                    {
                        Transform chose = fblist.transform.Find("chose");
                        chose.transform.localPosition = new Vector3(fbcount * FB_INTEVAL, 0, 0);  
                        chose.gameObject.SetActive(true);
                        // Four items per page: index 0 to 3 is page 0, 4 to 7 is page 1, and
                        // anything later is page 2. For example, index 5 gives page 1, so the list
                        // shifts left by 860 and the clip range starts at x = 860, while the
                        // marker sits at 5 * 215 = 1075.
                        int amount = fbcount / 4;  //判断到第几页
                        int localp = 0;
                        if (amount == 0)
                        {
                            localp = 0;
                        }
                        else if (amount == 1)
                        {
                            localp = 860;
                        }
                        else
                        {
                            localp = 1075;
                        }
                        // The panel moves left while its clip range moves right by the same
                        // amount, so the visible window stays in place on screen while the content
                        // scrolls.
                        fblist.transform.localPosition = new Vector3(-localp, 0.5f, 0f);
                        UIPanel pan = fblist.GetComponent<UIPanel>();
                        pan.clipRange = new Vector4(localp, 42, 840, 280);

                        m_fbtypeid = fbdata.m_fbtypeid;
                        if(fbdata.hightest_recordtime <0)
                        {
                            ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                        }
                        else
                        {
                            ShowCurHightestRecord(ChangeTime(fbdata.hightest_recordtime), fbdata.hightest_recordrole);
                        }
                        // The same rule as in Listen: no attempts left or locked greys the battle
                        // button.
                        if (fbdata.Last_times == 0 || fbdata.m_islock)
                        {
                            bottomright.gameObject.SetActive(false);
                            bottomrightgray.gameObject.SetActive(true);
                        }
                        else
                        {
                            bottomright.gameObject.SetActive(true);
                            bottomrightgray.gameObject.SetActive(false);
                        }
                    }
                    // Every item shows its own record time, or the placeholder for -1.
                    if (fbdata.m_recordtime == -1)
                    {
                        lal_recordtime.text = Localization.Localize("no record 1");
                    }
                    else
                    {

                        lal_recordtime.text = ChangeTime(fbdata.m_recordtime);
                    }
                    lal_dayfbcount.text = "[FF0000]" + Localization.Localize("no record 7") + fbdata.Last_times.ToString() + Localization.Localize("no record 8");
                    if (fbdata.m_islock)
                    {
                        sp_fb.gameObject.SetActive(true);
                        locked.gameObject.SetActive(true);
                    }
                    else
                    {
                        sp_fb.gameObject.SetActive(false);
                        locked.gameObject.SetActive(false);
                    }
                    fblevel.gameObject.SetActive(true);
                    SetLevelValue(fbitem.transform, fbdata.m_monsterlevel);
                }
                else
                {
                    lal_recordtime.text = Localization.Localize("no record 1");
                    lal_dayfbcount.text = Localization.Localize("no record 2");
                    sp_fb.gameObject.SetActive(true);
                    locked.gameObject.SetActive(true);
                    fblevel.gameObject.SetActive(false);
                    // When the preselected dungeon has no server data, the player gets the 'no
                    // result 11' prompt and the battle button stays grey.
                    if (copyid == default_fbid)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no result 11"));
                        bottomrightgray.gameObject.SetActive(true);
                        bottomright.gameObject.SetActive(false);
                    }
                }

                UILabel bossname = fbitem.transform.Find("bossname").GetComponent<UILabel>();
                bossname.text = fbs_pitem.getByColumnName("name", "0");
                UILabel lal_fbid = fbitem.transform.Find("Label fbid").GetComponent<UILabel>();
                lal_fbid.text = fbs_pitem.getByColumnName("id", 0).ToString();
                UITexture m_ico = fbitem.transform.Find("fb_icon").GetComponent<UITexture>();
                string imagename = fbs_pitem.getByColumnName("backicon", "0");
                setTexture(m_ico, imagename);
                UIEventListener.Get(fbitem.gameObject).onSelect = Listen;
                fbcount++;
            }
        }
        fbs_pitem.close();
        sample.gameObject.SetActive(false);
    }

    /// <summary>
    /// Draws the devil tab from m_devilfbdatas: personal and best times, attempts left, and the
    /// battle button. With no data, every label shows a placeholder and the button is grey.
    /// </summary>
    void ShowDevilsFb()
    {
        Transform devilfb = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
        UILabel lal_myRecord = devilfb.transform.Find("my record").GetComponent<UILabel>();
        UILabel lal_highestrecord = devilfb.transform.Find("hightest_record").GetComponent<UILabel>();
        UILabel lal_dayinfo = devilfb.transform.Find("killed").GetComponent<UILabel>();
        Transform Image_button = devilfb.transform.Find("buttom_right/Image Button");
        Transform Image_button_gray = devilfb.transform.Find("buttom_right/Image Button gray");
        if (m_devilfbdatas == null)
        {
            lal_myRecord.text = Localization.Localize("no record 1");
            lal_highestrecord.text =  lal_myRecord.text = Localization.Localize("no record 1");
            lal_dayinfo.text = "[FF0000]" + Localization.Localize("no record 4");
            Image_button_gray.gameObject.SetActive(true);
            Image_button.gameObject.SetActive(false);

        }
        else
        {
            if (m_devilfbdatas.m_recordtime == -1)
            {
                lal_myRecord.text = Localization.Localize("no record 1");
            }
            else
            {
                lal_myRecord.text = ChangeTime(m_devilfbdatas.m_recordtime);
            }
            if (m_devilfbdatas.hightest_recordtime < 0)
            {
                // A missing best time also replaces the personal time written just above.
                lal_myRecord.text = lal_highestrecord.text = Localization.Localize("no record 1"); 
            }
            else
            {
                lal_highestrecord.text = ChangeTime(m_devilfbdatas.hightest_recordtime) + "\n" + m_devilfbdatas.hightest_recordrole;
            }
            // Only the attempts left decide the devil button; the lock flag is not read here.
            if (m_devilfbdatas.Last_times == 0)
            {
                Image_button_gray.gameObject.SetActive(true);
                Image_button.gameObject.SetActive(false);
            }
            else
            {
                Image_button_gray.gameObject.SetActive(false);
                Image_button.gameObject.SetActive(true);
            }
            lal_dayinfo.text = "[FF0000]" + Localization.Localize("no record 7") + m_devilfbdatas.Last_times.ToString() + Localization.Localize("no record 8");      
        }
        UITexture roleicon = devilfb.transform.Find("role_texture").GetComponent<UITexture>();
        XSetBossTexture model3d = gameObject.transform.Find("Crate3DModel").GetComponent<XSetBossTexture>();
        // The boss picture is filled into role_texture by the Crate3DModel child through a
        // coroutine.
        StartCoroutine(model3d.setTexture(roleicon));
    }

    /// <summary>
    /// Works like ShowGetMedal, but for DEVIL_FBID and the buttons under the devil panel.
    /// </summary>
    void ShowDevilReward()
    {
        Transform bottomright = gameObject.transform.Find("Camera/Anchor/Panel/Devils/buttom_right");
        string sql = "select * from type_copyloot where copyid = " + DEVIL_FBID;
        localItem fbs_pitem = null;
        bool bret = LocalConifg.getInstance().getLocalItem(sql, out fbs_pitem);
        if (bret && fbs_pitem != null)
        {
            while (fbs_pitem.read())
            {
                int id = fbs_pitem.getByColumnName("position", 0);
                int objid = fbs_pitem.getByColumnName("objectid", 0);
                Transform ImageButton = bottomright.transform.Find("Image Button " + (id + 1));
                if (ImageButton != null)
                {
                    Transform geticon = ImageButton.transform.Find("fb_geticon");
                    UITexture icon = geticon.GetComponent<UITexture>();
                    Local_Type_Object obj = Local_Type_Object.getInstance();
                    Type_Object item_type = obj.GetObj((uint)objid);
                    if (item_type != null)
                    {
                        string imagename = item_type.m_objecticon;
                        setTexture(icon, imagename);
                        UILabel lal_name = ImageButton.transform.Find("Label").GetComponent<UILabel>();
                        lal_name.text = item_type.m_name;
                        UILabel typeid = ImageButton.transform.Find("typeid").GetComponent<UILabel>();
                        typeid.text = objid.ToString();
                    }
                }
            }
        }
    }

    //恶魔副本，旋转模型
    void OnDrag(Vector2 delta)
    {
        // Drag deltas on this object rotate the boss model of the devil tab.
        XSetBossTexture model3d = gameObject.transform.Find("Crate3DModel").GetComponent<XSetBossTexture>();
        model3d.RotateModel(delta);
    }

    /// <summary>
    /// Opens the team window for the devil dungeon and closes this window. Players at level 79 or
    /// below get a prompt instead.
    /// </summary>
    void MakeTeam()
    {
        if (FallenTitan.FTPlayerLocal.roleInfo.m_Level > 79)
        {
            m_Team_Model.scene_level = 0;
            // Passes the devil dungeon id from server data, then 4 and 0, with the DevilFB team
            // type, so m_devilfbdatas must be set.
            m_Team_Model.OpenTeamUI(m_devilfbdatas.m_fbtypeid, 4, 0, teamType.DevilFB);
            CloseWindow();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("create team result 12"));
        }
    }

    void OpenTeamWindowCallback(GTWindow window)
    {
    }


    /// <summary>
    /// Presses the tab checkbox for the given dungeon kind. Only Elitefb and Devil have a checkbox
    /// name.
    /// </summary>
    void MakeCheckboxPress(Special_FB nowfb)
    {
        string Checkbox = string.Empty;
        switch (nowfb)
        {
            case Special_FB.Elitefb:
                Checkbox = "Checkbox elite";
                break;
            case Special_FB.Devil:
                Checkbox = "Checkbox devil";
                break;
        }
        Transform Checkboxs = gameObject.transform.Find("Camera/Anchor/Panel/button/" + Checkbox);
        UICheckbox checkbox = Checkboxs.GetComponent<UICheckbox>();
        checkbox.ControlPressed();
    }

    /// <summary>
    /// Opens the local game.db. On failure it logs an error and returns false.
    /// </summary>
    bool LoadDataFromDB()
    {
        bool ret = true;
        ret = LocalConifg.getInstance().open("game.db");
        if (!ret)
        {
            Helper.LogError("open database failed");
        }
        return ret;
    }

    /// <summary>
    /// Plays the click sound and closes the GTWindow that contains this object, if any.
    /// </summary>
    public void CloseWindow()
    {
        string sound_url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound_url));
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
    /// <summary>
    /// Loads 'icon/' plus the name synchronously from the pak files. A null texture slot or a
    /// missing pak manager leaves the texture unchanged.
    /// </summary>
    public void setTexture(UITexture m_ico, string texturename)
    {
        if (m_ico != null)
        {
            // 如果是从pak文件得到图片资源
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                return;
            }

            m_ico.material = null;
            m_ico.mainTexture = pFileManger.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
    /// <summary>
    /// Coroutine variant: it waits for the pak loader to fill a TextureHolder, then assigns that
    /// texture.
    /// </summary>
    public IEnumerator StarsetTexture(UITexture m_ico, string texturename)
    {
        if (m_ico != null)
        {
            // 如果是从pak文件得到图片资源
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;

            }
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
        }
        yield return 0;
    }

    #region 购买体力
    /// <summary>
    /// Handles the tired-purchase result. Code 0 succeeds and refreshes the tired label and bar as
    /// Start does, codes 1 to 3 pick failure texts, and any other code shows an empty prompt.
    /// </summary>
    void returnBuyId(GM_BuyTiredResult tired_result)
    {
        string resultid = string.Empty;
        if (tired_result.m_result == 0)
        {
            resultid = Localization.Localize("dungeon drug 3");
            // The success text is a format string filled with the amount bought.
            resultid = string.Format(resultid, FBManage.getInitialize().buy_tired_num.ToString());
            PlayerVip vip = PlayerVipMessage.getInterface().getVip();
            if (vip == null)
            {
                Helper.LogError("ChooseStage_Listen.cs vip is null");
                // Without VIP data the maximum can't be computed, so the method returns before any
                // prompt is shown.
                return;
            }
            Transform tiredinfo = gameObject.transform.Find("Camera/Anchor/Panel/Elite/tired");
            UILabel lal_tirednum = tiredinfo.transform.Find("Label value").GetComponent<UILabel>();
            uint viplv = vip.m_viplv;
            int maxtired = ChooseFBModel.GetTiredValue(0,(int)viplv);
            lal_tirednum.text = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue.ToString() + "/" + maxtired.ToString();
            UISprite sp_tirednum = tiredinfo.transform.Find("tired value").GetComponent<UISprite>();
            float scale = (float)FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue / (float)maxtired;
            UpdateSprite(sp_tirednum, scale);
        }
        else if (tired_result.m_result == 1)
        {
            resultid = Localization.Localize("shop 1");
        }
        else if (tired_result.m_result == 2)
        {
            resultid = Localization.Localize("dungeon drug 5");
        }
        else if (tired_result.m_result == 3)
        {
            resultid = Localization.Localize("dungeon drug 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, resultid);
    }

    /// <summary>
    /// Opens the fatigue dialog prefab with the FTWindowsDeficecy script attached.
    /// </summary>
    void returnfatigue()
    {
        GTScene guiScene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(guiScene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsDeficecy));
    }

    /// <summary>
    /// Opens the same dialog prefab with the FTWindowsFatigue script, but only when
    /// TiredValueIsEnough returns true.
    /// </summary>
    void ClickBuyFatigue()
    {
        if (ChooseFBModel.TiredValueIsEnough())
        {
            GTScene guiScene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(guiScene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsFatigue));
        }
    }
    #endregion
}
