/*
 * Runs the HUD of a duel instance. Start pulls the remaining time and the kill report through the
 * duel model, and registers this object for the model's callbacks that share the names of its
 * methods. It also hooks the return button and arena enemy changes. ShowReport lists kills ranked
 * by count, DisplayEnemyInfoChange fills the enemy HP/MP bars, and SHowQunpiResult shows the final
 * ranking. SHowQunpiResult also sets m_start, which starts a 60-second countdown in Update that
 * ends by returning to the city.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using System;
using FallenTitan;

public class UiEvenT_Juedou : MonoBehaviour
{

    BaseModel juedou_model;
    /// <summary>
    /// Seconds accumulated toward the next one-second tick; it is shared by both counters in Update
    /// and reset on each tick.
    /// </summary>
    float m_current_time;

    /// <summary>
    /// Number of one-second ticks to count, set from the model's remaining time through lasttime.
    /// </summary>
    public uint maxcount;
    uint count;


    /// <summary>
    /// Set once the final result is shown; it enables the leave countdown.
    /// </summary>
    bool m_start;
    uint timeMaxCount;
    uint timecount;
    float m_change_time = 1f;


    string sendStr;

    PBMessage.GM_QunPiBattleReport report;



    /// <summary>
    /// Records each constructed instance as the one getintance returns.
    /// </summary>
    public UiEvenT_Juedou()
    {
        m_Instaince = this;
    }

    static UiEvenT_Juedou m_Instaince = null;
    public static UiEvenT_Juedou getintance()
    {
        if (m_Instaince == null)
        {
            m_Instaince = new UiEvenT_Juedou();
        }
        return m_Instaince;
    }




    // Use this for initialization
    void Start()
    {
        m_start = false;
        // Length in seconds of the leave countdown after the result.
        timeMaxCount = 60;

        juedou_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);

        LoadDataFromDB();



        UIMain.getInstance().RegisterReturnButtonClick(ExitJueDouFbCallback);

        if (juedou_model != null)
        {

            juedou_model.RegisterViewObject("ShowReport", gameObject);
            juedou_model.RegisterViewObject("lasttime", gameObject);
			juedou_model.RegisterViewObject("SHowQunpiResult",gameObject);

            // The replies arrive in lasttime and ShowReport, which are registered just above.
            juedou_model.notifyfunction("copylasttime", null);
            juedou_model.notifyfunction("SendReportMsg", null);
        }


        count = 0;
        timecount = 0;

        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        // Pushes the UI root to z = -5.
        root.transform.localPosition = new Vector3(0f, 0f, -5);

        ArenasBattle.ReigisterEnemyChange(DisplayEnemyInfoChange);
    }

    void ExitJueDouFbCallback()
    {
        GTDialogManager.DialogBox(Localization.Localize("JuedouFb_exit_tips"), IsExitFb);
    }


    void IsExitFb(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            FallenTitan.FTCharacterManager.GetManager().ReturnCity(true);
        }
    }


    void OnDestroy()
    {
        UIMain.getInstance().UnRegisterReturnButtonClick();
    }

	void lasttime(uint sur_time)
	{
		// Restarts nothing: count keeps its value, so only the ticks still missing up to the new
		// maximum are counted.
		maxcount = sur_time;
	}
    
    void Update()
    {
        if (count < maxcount)
        {
            // Each second of accumulated time gives one tick, so maxcount = 30 yields 30 calls of
            // the empty BackTimeCount.
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0f;
                count++;
                BackTimeCount();
            }
        }

        if (m_start)
        {
            // Ticks up to timeMaxCount, refreshing the label each second; once the count is
            // reached, ReturnCity(false) is called.
            if (timecount < timeMaxCount)
            {
                m_current_time += Time.deltaTime;
                if (m_current_time >= m_change_time)
                {
                    m_current_time = 0f;
                    timecount++;
                    LittleBackTimeCount();
                }
            }
            else
            {
                FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
            }

        }
    }

    void LittleBackTimeCount()
    {
        if (timeMaxCount - timecount >= 0)
        {
            if (string.IsNullOrEmpty(sendStr))
            {
                // The localized prefix is looked up once and cached in sendStr.
                sendStr = Localization.Localize("soon send");
            }
            string num_str = MathOperation.CalculateTime((int)(timeMaxCount - timecount)).ToString();
            // Builds "<prefix> : 00 : <time>"; with timeMaxCount 60 and timecount 15, the time
            // part comes from CalculateTime(45).
            num_str = string.Join(" : ", new string[] { sendStr, "00", num_str });

            FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor middle/rank/bk/chuansong", num_str);
        }
        else
        {
            FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
        }
    }

    void BackTimeCount()
    {
    }

    void LoadRoleTexture(int id)
    {
        Transform texutre_object = gameObject.transform.Find("Camera/Anchor topright/topright/role/role_texture");
        UISprite sprite = texutre_object.GetComponent<UISprite>();
        // Sprite names are one-based, so profession 0 shows "head_1".
        sprite.spriteName = "head_" + (id + 1).ToString();
    }

    bool LoadDataFromDB()
    {
        bool re = LocalConifg.getInstance().open("game.db"); ;
        if (!re)
        {
            Helper.LogError("open database failed");
        }
        return re;
    }

    void RoleBaseInfoChange(Role_BaseInfo info)
    {
        Transform root = gameObject.transform.Find("Camera/Anchor topright/topright/role");
        string hp = info.m_hpnow.ToString() + "/" + info.m_hpfull.ToString();
        string mp = info.m_mpnow.ToString() + "/" + info.m_mpfull.ToString();




        // update sprite

        Transform hp_sprite = root.Find("red");
        Transform mp_sprite = root.Find("blue");


        Transform hp_detail_sprite = hp_sprite.Find("Sprite hp");
        Transform mp_detail_sprite = mp_sprite.Find("Sprite mp");


        Transform hp_for_sprite = hp_sprite.Find("Sprite forhp");
        Transform mp_for_sprite = mp_sprite.Find("Sprite formp");

        UISprite hp_s = hp_detail_sprite.GetComponent<UISprite>();
        UISprite mp_s = mp_detail_sprite.GetComponent<UISprite>();

        UISprite hp_for_s = hp_for_sprite.GetComponent<UISprite>();
        UISprite mp_for_s = mp_for_sprite.GetComponent<UISprite>();



        // The fill is current over full, so 300/1200 gives 0.25; a current value of 0 gives 0
        // without dividing.
        UpdateSprite(hp_s, info.m_hpnow == 0 ? 0 : (float)info.m_hpnow / (float)info.m_hpfull);
        UpdateSprite(mp_s, info.m_mpnow == 0 ? 0 : (float)info.m_mpnow / (float)info.m_mpfull);


        UpdateSprite(hp_for_s, info.m_hpnow == 0 ? 0 : (float)info.m_hpnow / (float)info.m_hpfull);
        UpdateSprite(mp_for_s, info.m_mpnow == 0 ? 0 : (float)info.m_mpnow / (float)info.m_mpfull);

        SetInfo(hp, "red/Label hp");
        SetInfo(mp, "blue/Label mp");
    }

    public void DisplayEnemyInfoChange(Character info)
    {
        Transform root = gameObject.transform.Find("Camera/Anchor topright/topright/role");
        if (root != null)
            root.gameObject.SetActive(true);

        // An enemy with no HP left hides the panel instead of drawing its bars.
        if (info.hp > 0)
        {
            root.gameObject.SetActive(true);
            // The maxima come from the HP and MP fight attributes, not from stored fields.
            string hp = info.hp.ToString() + "/" + info.getAttri(FightAttribute.enHP).ToString();
            string mp = info.mp.ToString() + "/" + info.getAttri(FightAttribute.enMP).ToString();
            // update sprite



            Transform hp_sprite = root.transform.Find("red");
            Transform mp_sprite = root.transform.Find("blue");


            Transform hp_detail_sprite = hp_sprite.Find("Sprite hp");
            Transform mp_detail_sprite = mp_sprite.Find("Sprite mp");


            Transform hp_for_sprite = hp_sprite.Find("Sprite forhp");
            Transform mp_for_sprite = mp_sprite.Find("Sprite formp");

            UISprite hp_s = hp_detail_sprite.GetComponent<UISprite>();
            UISprite mp_s = mp_detail_sprite.GetComponent<UISprite>();

            UISprite hp_for_s = hp_for_sprite.GetComponent<UISprite>();
            UISprite mp_for_s = mp_for_sprite.GetComponent<UISprite>();



            UpdateSprite(hp_s, info.hp == 0 ? 0 : (float)info.hp / (float)info.getAttri(FightAttribute.enHP));
            UpdateSprite(mp_s, info.mp == 0 ? 0 : (float)info.mp / (float)info.getAttri(FightAttribute.enMP));


            UpdateSprite(hp_for_s, info.hp == 0 ? 0 : (float)info.hp / (float)info.getAttri(FightAttribute.enHP));
            UpdateSprite(mp_for_s, info.mp == 0 ? 0 : (float)info.mp / (float)info.getAttri(FightAttribute.enMP));

            SetInfo(hp, "red/Label hp");
            SetInfo(mp, "blue/Label mp");

            // The enemy is treated as a Player to read its profession for the portrait.
            LoadRoleTexture((int)((Player)info).profession);
        }
        else
        {
            root.gameObject.SetActive(false);
        }

    }



    void ReportResult(PBMessage.GM_QunPiBattleReport report)
    {

    }




    void SetInfo(string txt, string labelname)
    {
        // Each lookup step quietly does nothing if the label is missing.
        Transform t = gameObject.transform.Find("Camera/Anchor topright/topright/role/" + labelname);
        if (t == null) return;
        GameObject obj = t.gameObject;
        if (obj == null) return;
        UILabel label = obj.GetComponent<UILabel>();
        if (label == null) return;
        label.text = txt;
    }


    void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null) return;
        // A ratio above 1, such as 1500/1200 = 1.25, empties the bar rather than clamping it to
        // full.
        if (scale > 1f)
        {
            sprite.fillAmount = 0f;
            return;
        }
        sprite.fillAmount = scale;


    }



    void ShowReport(PBMessage.GM_QunPiBattleReport report)
    {
        if (report == null) return;

        List<PBMessage.GM_QunPiSingleBattleReport> list = report.report;
        if (list == null || list.Count == 0) return;

        Transform t = this.transform.Find("Camera/Anchor left/left/Panel");
        Transform items = t.Find("Panel/grid");

        if (items.childCount > 0)
        {
            for (int i = 0; i < items.childCount; i++)
            {
                Transform _child = items.GetChild(i);

                if (_child != null)
                {
                    // Destroy only takes effect at the end of the frame, so the index loop still
                    // sees every child.
                    GameObject.Destroy(_child.gameObject);
                }
            }
        }

        // The fresh container receives the rows and takes the grid's layer, so its clones render
        // with the same camera.
        Transform kill_grid = NGUITools.AddChild(items.gameObject).transform;
        kill_grid.name = "items";
        kill_grid.gameObject.layer = items.gameObject.layer;
        Transform item = t.Find("item");

        // Sorts in place by kill count, highest first.
        list.Sort(SortByRanking);

        for (int i = 0; i <= list.Count - 1; i++)
        {
            PBMessage.GM_QunPiSingleBattleReport data = list[i];

            if (data == null)
                continue;

            Transform trans = MathOperation.Clone(item, kill_grid).transform;
            // The rank number comes from the list index, so a null entry that is skipped still
            // uses up its number.
            trans.name = (i + 1).ToString();
            // Rows are placed 40 units apart downward from the template's position.
            trans.localPosition -= (i * 40) * Vector3.up;
            FTFunctionClass.ChangeLabeText(trans, "Label", trans.name);
            FTFunctionClass.ChangeLabeText(trans, "Label name", data.roleName);
            FTFunctionClass.ChangeLabeText(trans, "Label count", (long)data.killed);
        }

        t.gameObject.SetActive(true);
    }

    int SortByRanking(PBMessage.GM_QunPiSingleBattleReport pdata1, PBMessage.GM_QunPiSingleBattleReport pdata2)
    {
        // A positive result puts pdata1 after pdata2, so kills are in descending order and ties
        // compare as equal.
        if (pdata1.killed > pdata2.killed)
        {
            return -1;
        }
        else if (pdata1.killed < pdata2.killed)
        {
            return 1;
        }
        return 0;
    }

    void ReturnTocity()
    {
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
    }

    void SHowQunpiResult(PBMessage.GM_QunpiResult result)
    {
        // Starts the leave countdown that Update runs.
        m_start = true;
        Transform t = this.transform.Find("Camera/Anchor left/left/Panel");
        if (t != null)
        {
            // The live kill report is hidden while the final ranking is shown.
            t.gameObject.SetActive(false);
        }

        Transform root = this.transform.Find("Camera/Anchor middle/rank");

        if (root != null)
        {
            root.gameObject.SetActive(true);
        }

        ArenaChineseParse(root);

        Transform end = root.Find("result");

        end.gameObject.SetActive(true);

        Transform item = end.Find("rank 1");

        for (int i = 0; i < result.result.Count; i++)
        {
            // The "rank 1" template stays in place; each clone is moved 95 units further down, and
            // ShowJuedouRank gets a one-based rank.
            GameObject cl = MathOperation.Clone(item, end);
            Transform trans = cl.transform;
            trans.localPosition -= (95 * i) * Vector3.up;
            ShowJuedouRank rank = cl.AddComponent<ShowJuedouRank>();
            rank.SingleResult(result.result[i], i + 1);
        }

    }

    /// <summary>
    /// Fills the ranking panel's fixed labels with localized texts.
    /// </summary>
    void ArenaChineseParse(Transform root)
    {
        FTFunctionClass.ChangeLabeText(root, "bk2/title", Localization.Localize("juedou title"));
        FTFunctionClass.ChangeLabeText(root, "bk/Label (title1)", Localization.Localize("juedou title1"));
        FTFunctionClass.ChangeLabeText(root, "bk/Label (title2)", Localization.Localize("juedou title2"));
        FTFunctionClass.ChangeLabeText(root, "bk/Label (title3)", Localization.Localize("juedou title3"));
        FTFunctionClass.ChangeLabeText(root, "bk/Label (title4)", Localization.Localize("juedou title4"));
        FTFunctionClass.ChangeLabeText(root, "bk/Panel/Label (reward)", Localization.Localize("juedou reward"));
        FTFunctionClass.ChangeLabeText(root, "Image Button/Label", Localization.Localize("juedou leave battle"));
    }

    /// <summary>
    /// Hides the ranking panel only; the leave countdown keeps running.
    /// </summary>
    void CloseResult()
    {
        Transform root = this.transform.Find("Camera/Anchor middle/rank");
        if (root != null)
        {
            root.gameObject.SetActive(false);
        }

    }

    void Return()
    {
        string eff_name = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(eff_name));
        // Plays the window sound and then leaves for the city without the confirmation dialog.
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
    }

}
