/*
 * Controls the guild window, which switches between five sub-panels (Index, Skills, Union_log,
 * UnionActivity, UnionShop) through tab checkboxes under "Kind". Start first hides the guild guide
 * hints and localizes the fixed labels. It then registers this object with the union model under
 * the names of its own UpdateLifeTreeRedPointTips and CloseWindow methods, and opens the panel
 * given by the model's openWinState. ClickDisplay swaps panels on later tab clicks and uses
 * obj_name to remember the current tab. OnDestroy resets openWinState to the home page and
 * unregisters, so the next opening defaults to the index panel.
 */
using UnityEngine;

public class Function_Button : MonoBehaviour
{

    GameObject index_obj;
    GameObject skills_obj;
    GameObject log_obj;
    GameObject activity_obj;
    GameObject shop_obj;

    /// <summary>
    /// Holds the name of the tab button whose panel is showing. ClickDisplay compares it with the
    /// clicked button's name to ignore repeat clicks, and every switch updates it.
    /// </summary>
    string obj_name="index_btn";
    UnionsModel union_model;
    Union_Listen union_listen;
    UnionSkill_Listen union_skill;
    UnionLog_Listen log_listen;
    UnionShopListen union_shoplisten;
    void Start()
    {
        // Tells the guide system to hide its guild hints now that the guild window is open.
        ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType((int)SYSTEM_UNLOCK_LIST.NPG_GUILD));
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILDFIGHT);
        // The model may be null. The code below checks it before use, and state then stays on the
        // home page.
        union_model = (UnionsModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        InitLabel();

        //~~~~~index~~~~~
        index_obj = transform.Find("Index").gameObject;   
        //~~~~~skills~~~~~
        skills_obj = transform.Find("Skills").gameObject;  
        //~~~~~log~~~~~
        log_obj = transform.Find("Union_log").gameObject;
        //~~~~~activity
        activity_obj = transform.Find("UnionActivity").gameObject;
        //~~~shop
        shop_obj = transform.Find("UnionShop").gameObject;
        SecondSystem state = SecondSystem.Union_HomePage;
        if (union_model!=null)
        {
            state = union_model.openWinState;
            // These names match private methods on this component. The model is given the game
            // object together with each name.
            union_model.RegisterViewObject("UpdateLifeTreeRedPointTips", gameObject);
            union_model.RegisterViewObject("CloseWindow",gameObject);
            // Asks for the current red-point state right after registering, so the tab dot is
            // correct when the window opens.
            union_model.notifyfunction("NotifyLifeTreeRedPointState", null);
        }

        // Each case activates only its own panel and sets obj_name to the matching tab name, which
        // keeps ClickDisplay's repeat-click check consistent. The other panels are not deactivated
        // here.
        switch (state)
        {
            //-------------------------
            case SecondSystem.Union_Fight:
                obj_name = "fight_btn";
                activity_obj.SetActive(true);
                break;
            //-------------------------
            case SecondSystem.Union_Skill:
                obj_name = "skill_btn";
                skills_obj.SetActive(true);
                // The skill listener is looked up here only when this panel opens first. Otherwise
                // ClickDisplay looks it up lazily.
                union_skill = transform.Find("Skills").GetComponent<UnionSkill_Listen>();
                union_skill.NotifyGangRichChange();
                break;
            //-------------------------
            case SecondSystem.Union_Log:
                obj_name = "log_btn";
                log_obj.SetActive(true);
                log_listen = transform.Find("Union_log").GetComponent<UnionLog_Listen>();
                log_listen.UpdateUnionLog();
                break;
            //--------------------------
            case SecondSystem.Union_Shop:
                obj_name = "shop_btn";
                shop_obj.SetActive(true);
                union_shoplisten = transform.Find("UnionShop").GetComponent<UnionShopListen>();
                if (union_shoplisten != null)
                {
                    union_shoplisten.UpdateUnionShop();
                }
                break;
            default:
                obj_name = "index_btn";
                index_obj.SetActive(true);
                // On the default path the index listener is cached but not refreshed. ClickDisplay
                // calls updatePlayer when that tab is clicked.
                union_listen = transform.Find("Index").GetComponent<Union_Listen>();
                break;
        }


        // Checks the tab toggle that matches the opened panel. If the tab path is missing, the
        // step is skipped.
        Transform btn_trans = transform.Find("Kind/" + obj_name);
        if (btn_trans!=null)
        {
            UICheckbox btn_ck = btn_trans.GetComponent<UICheckbox>();
            btn_ck.isChecked = true;
        }
    }

    private void CloseWindow()
    {
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }

    /// <summary>
    /// A single flag drives both the dot on the fight tab and the dot on the first activity item.
    /// </summary>
    private void UpdateLifeTreeRedPointTips(bool flag)
    {
        Helper.SetVisible(transform, "Kind/fight_btn/point", flag);
        Helper.SetVisible(transform, "UnionActivity/DragPanel/Parent/item1/point", flag);
    }

    void OnDestroy()
    {
        if (union_model!=null)
        {
            // Returning the model to the home page means openWinState has to be set again before
            // the next opening for any other panel to show.
            union_model.openWinState = SecondSystem.Union_HomePage;
            union_model.UngisterViewObject(gameObject);
        }
    }

    /// <summary>
    /// 界面备lable 
    /// </summary>
    void InitLabel() 
    {

        UILabel skillPanelLeftLabel = transform.Find("Skills/text").GetComponent<UILabel>();
        skillPanelLeftLabel.text = Localization.Localize("union skill detail");

        UILabel skillPan_di=transform.Find("Skills/Skill_panel/diamond/Label").GetComponent<UILabel>();
        skillPan_di.text = Localization.Localize("union diamond");

        UILabel skillPan_bing = transform.Find("Skills/Skill_panel/binding/Label").GetComponent<UILabel>();
        skillPan_bing.text = Localization.Localize("union binding");
    
    
        UILabel now_grade = transform.Find("Skills/Skill_panel/now_grade").GetComponent<UILabel>();
        now_grade.text = Localization.Localize("union now grade");
       
        UILabel next_grade = transform.Find("Skills/Skill_panel/next_grade").GetComponent<UILabel>();
        next_grade.text = Localization.Localize("union next grade");

        UILabel upgrade_btn_text = transform.Find("Skills/Skill_panel/upgrade_btn/Label").GetComponent<UILabel>();
        upgrade_btn_text.text = Localization.Localize("union up grade");

        UILabel log_audit = transform.Find("Union_log/Applay/kind/audit").GetComponent<UILabel>();
        log_audit.text = Localization.Localize("union audit");

        UILabel log_fightrank = transform.Find("Union_log/Applay/kind/fightrank").GetComponent<UILabel>();
        log_fightrank.text = Localization.Localize("union fightvalue");

        UILabel log_fightval = transform.Find("Union_log/Applay/kind/fightval").GetComponent<UILabel>();
        log_fightval.text = Localization.Localize("union fightval1");

        UILabel log_grade = transform.Find("Union_log/Applay/kind/grade").GetComponent<UILabel>();
        log_grade.text = Localization.Localize("union grade");

        UILabel log_name = transform.Find("Union_log/Applay/kind/name").GetComponent<UILabel>();
        log_name.text = Localization.Localize("union user name");

        UILabel log_profession = transform.Find("Union_log/Applay/kind/profession").GetComponent<UILabel>();
        log_profession.text = Localization.Localize("union job");

        string tips_honor_rank = Localization.Localize("union contribute rank");
        UILabel honor_btn = transform.Find("Union_log/honor_btn/Label").GetComponent<UILabel>();
        honor_btn.text = tips_honor_rank;

        UILabel union_maxgrad = transform.Find("Index/Contribution_panel/union_grad").GetComponent<UILabel>();
        union_maxgrad.text = Localization.Localize("union max grad");

        UILabel input_cancel = transform.Find("Index/InputPanel/Canel/Label").GetComponent<UILabel>();
        input_cancel.text = Localization.Localize("union no");
        
        UILabel input_ok = transform.Find("Index/InputPanel/OK/Label").GetComponent<UILabel>();
        input_ok.text = Localization.Localize("union yes");

        UILabel apply_yes=transform.Find("Union_log/Applay/Panel/Table/template/yes/Label").GetComponent<UILabel>();
        apply_yes.text = Localization.Localize("union apply yes");

        UILabel apply_no = transform.Find("Union_log/Applay/Panel/Table/template/no/Label").GetComponent<UILabel>();
        apply_no.text = Localization.Localize("union apply no");
    }

    void ClickHelper()
    { 
        // Plays the open sound and then opens the guild help at dialog layer.
        PlayAudio(true);
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Union_system, GTWindow.WindowLayer.Dialog);
    }

    /// <summary>
    /// The sound runs as a coroutine on this component, so it stops if this object is destroyed or
    /// disabled.
    /// </summary>
    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    /// <summary>
    /// The clicked button's name picks the panel. A click on the tab that is already current
    /// returns at once. Otherwise all five panels are hidden and one is shown and refreshed. For
    /// example, clicking "log_btn" while on the index hides everything, shows Union_log, calls
    /// UpdateUnionLog and stores "log_btn".
    /// </summary>
    void ClickDisplay(GameObject btn_obj)
    {
        if (obj_name.Equals(btn_obj.name))
        {
            return;
        }
        PlayAudio(true);
        index_obj.SetActive(false);
        skills_obj.SetActive(false);
        log_obj.SetActive(false);
        activity_obj.SetActive(false);
        shop_obj.SetActive(false);

        if (btn_obj.name.Equals("index_btn"))
        {
            index_obj.SetActive(true);
            // Listeners are looked up on first use and cached for later clicks.
            if (union_listen==null)
            {
                union_listen = transform.Find("Index").GetComponent<Union_Listen>();
            }
            union_listen.updatePlayer();
        }
        else if (btn_obj.name.Equals("skill_btn"))
        {
            skills_obj.SetActive(true);
            if (union_skill==null)
            {
                union_skill = transform.Find("Skills").GetComponent<UnionSkill_Listen>();
            }
            union_skill.NotifyGangRichChange();
        }
        else if (btn_obj.name.Equals("log_btn"))
        {
            log_obj.SetActive(true);
            if (log_listen==null)
            {
                log_listen = transform.Find("Union_log").GetComponent<UnionLog_Listen>();
            }
            log_listen.UpdateUnionLog();
        }
        else if (btn_obj.name.Equals("shop_btn"))
        {
            shop_obj.SetActive(true);
            if (union_shoplisten==null)
            {
                union_shoplisten = transform.Find("UnionShop").GetComponent<UnionShopListen>();
            }
            // The shop listener alone is null-checked before its refresh.
            if (union_shoplisten!=null)
            {
                union_shoplisten.UpdateUnionShop();
            }
        }
        else if (btn_obj.name.Equals("fight_btn"))
        {
            // The fight tab only shows its panel. It has no listener to refresh.
            activity_obj.SetActive(true);
        }
        // Stored even when the name matched no branch, in which case all five panels stay hidden.
        obj_name = btn_obj.name;
    }
}
