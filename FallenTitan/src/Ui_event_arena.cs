/*
 * Runs the arena window, whose four checkbox tabs switch between the challenge panel, the ranking
 * panel, the score-reward panel and the honor shop. Start looks up the arena model and registers
 * this game object with it under handler names. It then asks for the challenge list and the
 * rank-reward table, writes the localized static labels, and checks the tab the model last chose.
 * Handlers such as ShowWaitForChallenge, ShowRank and ShowLadderScoreInfo store or read the latest
 * server data and rebuild rows by cloning a template child, keeping the clones in lists so a later
 * refresh can destroy them. Button handlers send requests back through the model's notifyfunction,
 * often after an OK/Cancel dialog, while Update counts down the challenge cooldown shown on the
 * challenge button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Ui_event_arena : MonoBehaviour {

    /// <summary>
    /// Row clones of whichever was built last, the rank list or the honor shop grid; ShowRank's
    /// coroutine and ShowShopInfo both destroy and refill this same list.
    /// </summary>
    private List<GameObject> ranklist;

    /// <summary>
    /// Opponent rows on the challenge panel; ShowWaitForChallenge destroys and rebuilds them
    /// whenever a non-empty player list arrives.
    /// </summary>
    private List<GameObject> PlayerList;

    /// <summary>
    /// Score-reward rows; they are reused by name on later refreshes rather than destroyed, and an
    /// empty list marks the first build.
    /// </summary>
    private List<GameObject> ScoreList;

    /// <summary>
    /// Latest challenge list from the server, replaced in ShowWaitForChallenge; it starts as an
    /// empty message, so reads before the first reply see default field values.
    /// UpdateChallengeTimes also edits it locally after a purchase.
    /// </summary>
    private PBMessage.ladderList m_ArenaInfo = new PBMessage.ladderList();

    /// <summary>
    /// Role id of the opponent shown last on the right side, sent with the challenge request; it
    /// stays 0 until some opponent has been shown.
    /// </summary>
    private uint ChooseID;

    /// <summary>
    /// Taken from the shop reply's m_leftcount and formatted into the refresh confirmation text.
    /// </summary>
    private int m_RefreshCost;

    /// <summary>
    /// A single reused request: HonorShopBuyOnclickd fills in id and position, and
    /// IsSureBuyCallback sends it, so confirming always sends the item clicked most recently.
    /// </summary>
    private PBMessage.GM_HonorShopBuy_Request buyinfo = new PBMessage.GM_HonorShopBuy_Request();

    /// <summary>
    /// Arena model found in RegiserMessageLisener; every request goes through it, and most handlers
    /// do nothing while it is null.
    /// </summary>
    private Arena_info_model m_model;

    /// <summary>
    /// Rank-reward table cached by ShowRankRewardList; it stays null until that reply arrives, and
    /// OpenRankRewardDialog draws nothing while it is null.
    /// </summary>
    private PBMessage.GM_LadderRankReward_Collect m_rankreward;

    //player info
    public Create3DModelToShow Myplayer_model;

    /// <summary>
    /// Preview for the opponent shown on the right; the field above is the local player's preview
    /// on the left.
    /// </summary>
    public Create3DModelToShow Otherplayer_model;

    //challenge player cd time
    private float ChallengeCDtime = 0;

    /// <summary>
    /// Seconds left on the cooldown, recomputed every frame in Update and used only for the
    /// countdown text.
    /// </summary>
    private float leavetime;

    /// <summary>
    /// Time.time at which the current cooldown was started; it is also set in Start.
    /// </summary>
    private float m_begintime;

    /// <summary>
    /// True while a cooldown is running; it also makes the challenge button offer to clear the
    /// cooldown instead of sending a challenge.
    /// </summary>
    private bool m_timestart = false;

    /// <summary>
    /// Label that shows the remaining cooldown time.
    /// </summary>
    public UILabel target;

    /// <summary>
    /// Tab to select on opening; defaults to the challenge tab and is replaced by the model's
    /// stored choice in OpenSecondMenu.
    /// </summary>
    SecondSystem m_currentmenu = SecondSystem.Arena;

    /// <summary>
    /// The order matters: RegiserMessageLisener sets m_model, and OpenSecondMenu returns at once
    /// without it.
    /// </summary>
    void Start() {
        m_begintime = Time.time;
        RegiserMessageLisener();
        InitData();
        OpenSecondMenu();
    }

    void Update()
    {
        // Nothing is recomputed while no cooldown is running.
        if ( m_timestart )
        {
            // Time left is the server cooldown minus the seconds elapsed since m_begintime, which
            // is set when the cooldown starts. For example, a 60 s cooldown that started 15 s ago
            // shows 45.
            leavetime = ChallengeCDtime  - ( Time.time - m_begintime);
            // The remaining time is shown in whole seconds by truncation, so 44.7 s shows as 44.
            // Once it goes negative, SetButtonCDstate(0) stops the countdown and swaps the button
            // label back.
            if ( leavetime >= 0 )
            {
                if( target != null)
                {
                    target.text = MathOperation.GetTextBySeconds((int)leavetime);
                }
            }
            else 
            {
                SetButtonCDstate(0);
            }
        }
    }

    /// <summary>
    /// A positive time starts a new countdown from the current frame; zero or a negative value
    /// clears it. Either way the button's HaveCDTime and Label children are swapped, so only one of
    /// them is visible.
    /// </summary>
    void SetButtonCDstate(int time)
    {
        if (time > 0)
        {
            ChallengeCDtime = time;
            m_begintime = Time.time;
            m_timestart = true;

            Helper.SetVisible(this.transform, "JJCPanel/Btn_Challenge/HaveCDTime", true);
            Helper.SetVisible(this.transform, "JJCPanel/Btn_Challenge/Label", false);
        }
        else
        {
            ChallengeCDtime = 0;
            m_timestart = false;

            Helper.SetVisible(this.transform, "JJCPanel/Btn_Challenge/HaveCDTime", false);
            Helper.SetVisible(this.transform, "JJCPanel/Btn_Challenge/Label", true);
        }
    }

    void InitData()
    {
        // The three row lists are created here, after RegiserMessageLisener has already sent its
        // first requests.
        ranklist = new List<GameObject>();

        PlayerList = new List<GameObject>();

        ScoreList = new List<GameObject>();

        //title label
        Helper.ChangeLabeText(this.transform, "Panelbg/ButtonGroup/Checkbox1/Label", Localization.Localize("arena_title 1"));
        Helper.ChangeLabeText(this.transform, "Panelbg/ButtonGroup/Checkbox2/Label", Localization.Localize("arena_title 2"));
        Helper.ChangeLabeText(this.transform, "Panelbg/ButtonGroup/Checkbox3/Label", Localization.Localize("arena_title 3"));
        Helper.ChangeLabeText(this.transform, "Panelbg/ButtonGroup/Checkbox4/Label", Localization.Localize("arena_title 4"));
        //rank
        Helper.ChangeLabeText(this.transform, "HeroPanel/Titlelabel/number", Localization.Localize("arena_rank 1"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/Titlelabel/rolename", Localization.Localize("arena_rank 2"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/Titlelabel/fightvalue", Localization.Localize("arena_rank 3"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/Titlelabel/level", Localization.Localize("arena_rank 7"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/Titlelabel/profession", Localization.Localize("arena_rank 6"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/down/Myranklabel", Localization.Localize("arena_rank 5"));
        //rank reward
        Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/background/Title", Localization.Localize("arena_rankreward 7"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/background/label1", Localization.Localize("arena_rankreward 3"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/background/label2", Localization.Localize("arena_rankreward 4"));
        Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/dragpanel/title", Localization.Localize("arena_rankreward 5"));
        //more
        Helper.ChangeLabeText(this.transform, "HeroPanel/Btn_view/Label", Localization.Localize("arena_buttonname 4"));
        //shop
        Helper.ChangeLabeText(this.transform, "ShopPanel/Image Button/Label", Localization.Localize("arena_buttonname 2"));
        Helper.ChangeLabeText(this.transform, "ShopPanel/Label_honor", Localization.Localize("arena_shop 2"));
        //jjc
        Helper.ChangeLabeText(this.transform, "JJCPanel/Btn_Challenge/Label", Localization.Localize("arena_buttonname 3"));
        // Uses the same localized text as the ranking view button, followed by a colon.
        Helper.ChangeLabeText(this.transform, "JJCPanel/myreward/title", Localization.Localize("arena_buttonname 4") + ":");
    }

    //menu
    void OpenSecondMenu(){
        // With no model, no tab gets checked here. Otherwise the tab that matches the model's
        // stored submenu is checked, and any value not listed keeps the first tab.
        if( m_model == null )return;

        Arena_info_model model = m_model;
        if ( model != null){
            m_currentmenu = model.GetSecondmenu();
        }

        string path = "Panelbg/ButtonGroup/Checkbox1";
        if ( m_currentmenu == SecondSystem.Arena ) {
            path = "Panelbg/ButtonGroup/Checkbox1";
        }
        else if ( m_currentmenu == SecondSystem.Arena_Armory) {
            path = "Panelbg/ButtonGroup/Checkbox2";
        }
        else if ( m_currentmenu == SecondSystem.Arena_PointReward) {
            path = "Panelbg/ButtonGroup/Checkbox3";
        }
        else if ( m_currentmenu == SecondSystem.Arena_HonorShop ) {
            path = "Panelbg/ButtonGroup/Checkbox4";
        }

        // A missing tab object or checkbox is skipped silently.
        Transform tran = this.transform.Find( path );
        if( tran != null){
            UICheckbox checkbox = tran.GetComponent<UICheckbox>();
            if( checkbox != null){
                checkbox.isChecked = true;
            }
        }
    }

    /// <summary>
    /// Shows the arena guide anchored on the challenge panel only while the arena guide flag is
    /// set; ChallengeButtonOnclicked later finishes and closes it.
    /// </summary>
    void ArenaChallengeGuide(){
        if (Guide_Model.guide_num[(int)NewGuidelines.NG_Arena]){
            Transform target = this.transform.Find( "JJCPanel");
            if( target != null)
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Arena, target, new Vector3(-300f, -160f, -20f));
        }
    }

    //player
    void InitTextureSet()
    {
        // Each preview model renders into the UITexture under its panel, through a coroutine. A
        // missing model, panel object or texture skips that side only.
        if (Myplayer_model != null)
        {
            //get panel texture
            Transform Panel_texture = this.transform.Find("JJCPanel/MyPlayer");
            if (Panel_texture != null)
            {
                UITexture Panel_txture = Panel_texture.GetComponent<UITexture>();
                if (Panel_txture != null)
                {
                    StartCoroutine( Myplayer_model.setTexture( Panel_txture) );
                }
            }
            
        }

        if (Otherplayer_model != null)
        {
            //get panel texture
            Transform Panel_texture = this.transform.Find("JJCPanel/OtherPlayer");
            if (Panel_texture != null)
            {
                UITexture Panel_txture = Panel_texture.GetComponent<UITexture>();
                if (Panel_txture != null)
                {
                    StartCoroutine(Otherplayer_model.setTexture(Panel_txture));
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds a preview model from a profession number, a fashion list and a weapon id. The
    /// profession is cast to the Profession enum, the fashion list and a nonzero weapon are handed
    /// to the preview, and the model change starts as a coroutine. The camera's field of view is
    /// set to 45 right away, without waiting for that coroutine to finish loading. A null target
    /// returns before anything else, and a weapon id of 0 leaves the preview's previous weapon in
    /// place.
    /// </summary>
    void CreateRoleModel(Create3DModelToShow target,int profession, List<int> fashionlist, int weaponid)
    {
        Profession pf = Profession.P_ARCHER;     
        
        if ( target == null)
            return;

        try
        {
            pf = (Profession)profession;
        }
        catch
        {
            return;
        }
        if( fashionlist != null || fashionlist.Count != 0)
            target.SetFashionList = fashionlist;
        if( weaponid != 0)
            target.SetWeaponId = weaponid;

        StartCoroutine( target.ChangeModel( pf, true) );

        Camera tmpCamera = target.GetCamera;
        if(tmpCamera != null)
        {
            tmpCamera.fieldOfView = 45f;
        }
    }

    //Add listener follow the message call back
    void RegiserMessageLisener()
    {
        // add listener follow these messages
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
        // Every registered name matches a method of this component, and these methods are the
        // handlers for the model's replies. After registering, the first challenge list and the
        // rank-reward table are requested. ShowTipsPoint then sets the reward dot from whatever
        // score info the model already holds.
        if(m_model != null)
        {
            m_model.RegisterViewObject("ShowRank", this.gameObject);
            m_model.RegisterViewObject("ShowShopInfo", this.gameObject);
            m_model.RegisterViewObject("ShowWaitForChallenge", this.gameObject);
            m_model.RegisterViewObject("UpdateChallengeTimes", this.gameObject);
            m_model.RegisterViewObject("ShowHonorCount", this.gameObject);
            m_model.RegisterViewObject("ShowLadderScoreInfo", this.gameObject);
            m_model.RegisterViewObject("ShowRankRewardList", this.gameObject);
            m_model.RegisterViewObject("OpenSecondMenu", this.gameObject);
            m_model.RegisterViewObject("UpdateCDtime", this.gameObject);
            //send request
            m_model.notifyfunction("SendArenaListMsg", null);
            m_model.notifyfunction("RequestRankRewardList", null);
        }
        ShowTipsPoint();
    }

    /// <summary>
    /// Runs after a successful purchase of challenges. It adds the bought count to the local
    /// counter instead of waiting for a new list: with 0 left and buytimes 5 the panel shows 5, and
    /// lastBuyTime drops from, say, 3 to 2.
    /// </summary>
    void UpdateChallengeTimes()
    {
        if (m_ArenaInfo == null)
        {
            return;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("arena_buy_challengetimesSuccess"));

        //refresh ui info
        m_ArenaInfo.lastChallengeTime += m_ArenaInfo.buytimes; 
        ShowChallengeTimes(m_ArenaInfo.lastChallengeTime);

        // Stops at zero, so the remaining-purchases count never goes below it.
        if( m_ArenaInfo.lastBuyTime > 0){
            m_ArenaInfo.lastBuyTime--;
        }
    }

    void ShowHonorCount()
    {
        // Honor points come from the local role's prestige value, not from the shop reply.
        int count = FTPlayerLocal.roleInfo.m_prestige;
        Helper.ChangeLabeText(this.transform, "ShopPanel/honorcount", count.ToString());
    }

    /// <summary>
    /// Writes the remaining-challenges count with its localized suffix and resets the tip text
    /// under it.
    /// </summary>
    void ShowChallengeTimes( uint times)
    {
        Helper.ChangeLabeText(this.transform, "JJCPanel/Times", times.ToString() + Localization.Localize("arena_fight_result 9"));
        Helper.ChangeLabeText(this.transform, "JJCPanel/Tips", Localization.Localize("arena_fight_result 8"));
    }


    /// <summary>
    /// Only caches the table; a null reply is ignored and keeps the previous one. Rows are drawn
    /// when the dialog is opened.
    /// </summary>
    void ShowRankRewardList(PBMessage.GM_LadderRankReward_Collect datalist)
    {
        if (datalist == null)
            return;

        m_rankreward = datalist;
    }

    /// <summary>
    /// The dialog is shown even before any data has arrived, and the panel is scrolled back to its
    /// start. Rows are built only once. Each reward gets a row 40 units below the previous one, so
    /// the third row sits at y = -80, and the row is named after its rank.
    /// </summary>
    void OpenRankRewardDialog()
    {
        SetGameobjectState(this.transform, "HeroPanel/ViewReward", true);
        if (m_rankreward == null)
            return;

        RepositionDragpanel(this.transform, "HeroPanel/ViewReward/dragpanel");

        Transform tran_list = this.transform.Find("HeroPanel/ViewReward/dragpanel/list");
        // If the list already has more children than the template alone, the rows were built on an
        // earlier opening, so they are kept.
        if (tran_list != null && tran_list.childCount > 1)
        {
            return;
        }

        Transform clone = this.transform.Find("HeroPanel/ViewReward/dragpanel/list/item");
        if (clone == null)
            return;

        int count = m_rankreward.m_Reward.Count;
        string rank_str = Localization.Localize("arena_rankreward 6");

        for (int i = 0; i < count; ++i)
        {
            PBMessage.LadderRankReward item = m_rankreward.m_Reward[i];

            // The localized rank text has a format slot for the rank number.
            string rank_str_tmp = string.Format(rank_str, item.rank.ToString());
            GameObject clone_item = CloneGameObject(clone);
            clone_item.name = item.rank.ToString();
            clone_item.transform.localPosition = new Vector3(0, i * -40, 0);
            Helper.ChangeLabeText(clone_item.transform, "rank", rank_str_tmp);
            Helper.ChangeLabeText(clone_item.transform, "label1", "x " + item.bindgold.ToString());
            Helper.ChangeLabeText(clone_item.transform, "label2", "x " + item.soulstone.ToString());
            Helper.ChangeLabeText(clone_item.transform, "label3", "x " + item.presitige.ToString());
        }
    }

    /// <summary>
    /// Lights the dot on the third tab when any reward is not yet claimed (flag other than 1) and
    /// the current score reaches its cost. For example, with a score of 300, a claimed 100-point
    /// reward and an unclaimed 500-point one, the dot is hidden; an unclaimed 250-point reward
    /// would show it. Each entry costs one database lookup.
    /// </summary>
    void ShowTipsPoint()
    {
        GM_LadderSorceRewardInfo_Return info = null;
        if( m_model != null){
             info = m_model.GetScoreInfo();
        }
        if ( info == null) 
            return;

        int info_count = info.m_RewardInfo.Count;
        int myscore = (int)info.socre;
        bool isshow = false;
        
        for( int i = 0; i < info_count; ++i)
        {
            PBMessage.GM_LadderSorceRewardInfo rewardinfo = info.m_RewardInfo[i];
            if (rewardinfo == null)
                continue;

            // If the database can't be opened, the returned info has costscore 0, so any unclaimed
            // entry counts as reachable.
            LadderScoreItemInfo iteminfo = GetScoreInfoByID(rewardinfo.rewardid);
            if (iteminfo == null)
                continue;

            if( rewardinfo.rewardflag != 1 && myscore >= iteminfo.costscore){
                isshow = true;
                break;
            }
        }

        // The first reachable reward is enough, so the loop above breaks on it.
        if(isshow)
        {
            Helper.SetVisible( this.transform, "Panelbg/ButtonGroup/Checkbox3/point", true);

            return;
        }

        Helper.SetVisible( this.transform, "Panelbg/ButtonGroup/Checkbox3/point", false);
    }
    /// <summary>
    /// Refreshes the dot first, then resets the list's position. The rows are built from the
    /// model's cached score info. The loop runs to the message's m_Count and indexes m_RewardInfo
    /// with it, so m_RewardInfo must hold at least that many entries.
    /// </summary>
    void ShowLadderScoreInfo()
    {
        ShowTipsPoint();

        GM_LadderSorceRewardInfo_Return info = null;
        if (m_model != null)
        {
             info = m_model.GetScoreInfo();
        }

        RepositionItemParent(this.transform, "ValuePanel/DragPanel/ItemList", Vector3.zero);
        if (info == null)
            return;

        int myscore = (int)info.socre;
        string currentscore = Localization.Localize("arena_score 0");
        currentscore = string.Format(currentscore, myscore);
        Helper.ChangeLabeText(this.transform, "ValuePanel/CurrentScore", currentscore);

        int infocount = (int)info.m_Count;
        Transform tran_clone = this.transform.Find("ValuePanel/DragPanel/ItemList/itemclone");
        if ( tran_clone == null)
            return;

        // Only on the first build is the list's parent moved back to the origin.
        if (ScoreList.Count == 0)
        {
            tran_clone.parent.localPosition = Vector3.zero;
        }

        string value = string.Empty;

        for( int i = 0; i < infocount; ++i)
        {
            GM_LadderSorceRewardInfo rewardinfo = info.m_RewardInfo[i];
            if(rewardinfo == null)
                continue;

            LadderScoreItemInfo iteminfo = GetScoreInfoByID(rewardinfo.rewardid);
            if(iteminfo == null)
                continue;
            
            GameObject itemobj = null;

            // Rows are looked up by reward id, so a later refresh updates the existing row in
            // place rather than cloning a duplicate.
            Transform itemtran = this.transform.Find("ValuePanel/DragPanel/ItemList/" + rewardinfo.rewardid.ToString());
            if (itemtran != null)
            {
                itemobj = itemtran.gameObject;

                // When m_showeffect is set again by re-entering through a tab, the first five
                // existing rows slide in again: each is moved 930 units right and handed to
                // Blinds.Begin along with its slot. For i = 2 the slot is y = -230 and the first
                // argument is 0.1.
                if (i < 5 && m_showeffect)
                {
                    Vector3 newpos = new Vector3( 0, i * -115, 0);

                    itemobj.transform.localPosition += 930 * Vector3.right;
                    Blinds.Begin( itemobj.transform, i * 0.05f, 0.3f, itemobj.transform.localPosition, newpos);
                }
            }
            if (itemobj == null)
            {
                itemobj = CloneGameObject(tran_clone);
                itemobj.name = rewardinfo.rewardid.ToString();
                itemobj.transform.localPosition = new Vector3(0, i * -115, 0);
                ScoreList.Add(itemobj);

                // A new row gets the same slide-in as an existing one, but only the first five
                // rows do.
                if (i < 5)
                {
                    Vector3 pos = itemobj.transform.localPosition;
                    itemobj.transform.localPosition += 930 * Vector3.right;

                    Blinds.Begin( itemobj.transform, i * 0.05f, 0.3f, itemobj.transform.localPosition, pos);
                }
            }

            // There are three states. A claimed reward hides the button and shows a full bar such
            // as 500/500. A reachable reward shows the claim button. An unreached one shows
            // progress such as 250/500 with the not-reached text.
            if (rewardinfo.rewardflag == 1)
            {
                SetGameobjectState(itemobj.transform, "Btn_Get", false);
                Helper.ChangeLabeText(itemobj.transform, "State", Localization.Localize("arena_score 5"));
                value = iteminfo.costscore.ToString() + "/" + iteminfo.costscore.ToString();
            }
            else 
            {
                if (myscore >= iteminfo.costscore)
                {
                    SetGameobjectState(itemobj.transform, "Btn_Get", true);
                    Helper.ChangeLabeText(itemobj.transform, "Btn_Get/Label", Localization.Localize("arena_score 3"));
                    value = iteminfo.costscore.ToString() + "/" + iteminfo.costscore.ToString();
                }
                else
                {
                    value = myscore.ToString() + "/" + iteminfo.costscore.ToString();

                    Helper.ChangeLabeText(itemobj.transform, "State", Localization.Localize("arena_score 4"));
                    SetGameobjectState(itemobj.transform, "Btn_Get", false);
                }
            }

            // Each row shows the reward name and amount, the localized cost with a format slot for
            // the score, the progress value and the item icon.
            Helper.ChangeLabeText( itemobj.transform, "Label1", iteminfo.recievename + " : " + iteminfo.recievenum);
            string costscore =  Localization.Localize("arena_score 1");
            costscore = string.Format(costscore, iteminfo.costscore);
            Helper.ChangeLabeText( itemobj.transform, "Label2", costscore);
            Helper.ChangeLabeText( itemobj.transform, "Label3", Localization.Localize("arena_score 2") + value);
            Helper.ChangeTexture( itemobj.transform, "icon", iteminfo.iconname);
        }

        // Later refreshes update the rows without the slide-in until a tab handler turns it back
        // on.
        m_showeffect = false;
    }

    /// <summary>
    /// Removes any SpringPosition first, so a running spring animation can't pull the object away
    /// from the position set here.
    /// </summary>
    void RepositionItemParent(Transform parent, string path,Vector3 pos)
    {
        if (parent == null)
            return;

        Transform tran = parent.Find(path);
        if (tran != null)
        {
            SpringPosition sp = tran.GetComponent<SpringPosition>();
            if (sp != null)
            {
                Destroy(sp);
            }
            tran.localPosition = pos;
        }
    }

    /// <summary>
    /// Stops a running SpringPanel before resetting the draggable panel, so the reset scroll
    /// position isn't overridden by the spring.
    /// </summary>
    void RepositionDragpanel(Transform parent, string path)
    {
        if (parent == null)
            return;

        Transform tran = parent.Find(path);
        if (tran != null)
        {
            SpringPanel sp = tran.GetComponent<SpringPanel>();
            if (sp != null)
            {
                Destroy(sp);
            }

            UIDraggablePanel draggpanel = tran.GetComponent<UIDraggablePanel>();
            if (draggpanel != null)
            {
                draggpanel.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Fills one side of the challenge panel from the player at this index in m_ArenaInfo.players.
    /// The local player goes on the left, with the rank on the ranking tab, the reward text and a
    /// model built from the local fashion and equipped weapon. Anyone else goes on the right,
    /// becomes ChooseID, and is built from the message's equipment fields. An index outside the
    /// list does nothing.
    /// </summary>
    void ShowPlayerInfo(int index)
    {
        if (m_ArenaInfo == null)
        {
            return;
        }

        if (index >= 0 && index < m_ArenaInfo.players.Count)
        {
            PBMessage.ladderPlayer info = m_ArenaInfo.players[index];
            if (info == null)
                return;
            string header = string.Empty;
            string rankpath = string.Empty;
            string reward = string.Empty;

            if ( (long)info.roleid == FTPlayerLocal.roleInfo.m_RoleID)
            {
                //show left myself info
                header = "JJCPanel/MyInfo";
                rankpath = "JJCPanel/MyInfo/Rankvalue/num";//get place from
                Helper.ChangeLabeText(this.transform, "HeroPanel/down/rankvalue", info.place.ToString());
                reward = Localization.Localize("arena_rankreward 1") + info.place.ToString() + Localization.Localize("arena_rankreward 2");
                Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/myreward/title", reward);
                SetMyRankReward();
                //read data from player
                int[] fashion = FTPlayerLocal.Instance().fashion;

                // Only the first four fashion slots are used, so the local fashion array needs at
                // least four entries.
                List<int> fancylist = new List<int>(){fashion[0],fashion[1],
                                        fashion[2],fashion[3]};

                int weaponid = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();

                CreateRoleModel(Myplayer_model, (int)info.professionID, fancylist, weaponid);
            }
            else
            {
                header = "JJCPanel/OtherInfo";
                rankpath = "JJCPanel/OtherInfo/Rankvalue/num";//get place from
                ChooseID = info.roleid;
                int fashion1 = 0;
                int fashion2 = 0;
                int fashion3 = 0;
                int weaponid = 0;

                fashion1 = (int)info.equ_up_type;
                fashion2 = (int)info.equ_mid_type;
                fashion3 = (int)info.equ_down_type;
                weaponid = (int)info.wuqitype;
                
                // The weapon id is the fourth list entry and is also passed separately, which sets
                // the preview's weapon.
                List<int> fcsl = new List<int>(){fashion1,fashion2,fashion3,weaponid};

                //take photo for right player to ui
                CreateRoleModel(Otherplayer_model, (int)info.professionID, fcsl, weaponid);
            }
            
            //header other player info
            Transform jjc_clone = this.transform.Find(header);
            if (jjc_clone != null)
            {
                Helper.ChangeLabeText(jjc_clone, "fightvalue", info.fightval.ToString());
                Helper.ChangeLabeText(jjc_clone, "name", info.playername);
                Helper.ChangeLabeText(jjc_clone, "viplevel", info.viplevel.ToString());
            }

            // The rank is drawn as digit sprites next to the rank-value template, not as label
            // text.
            Transform tran_clone = this.transform.Find(rankpath);
            if (tran_clone != null)
            {
                ShowRankScore( tran_clone, (int)info.place);
            }
        }
    }

    /// <summary>
    /// Runs half a second after a challenge list arrives. When the model reports its open flag, a
    /// copy of the ranking-up effect is spawned and the model is told to clear the flag, so the
    /// effect plays once.
    /// </summary>
    void IsShowUpgradeEffect()
    {
        if (m_model == null)
            return;

        //if open the challenge system
        Arena_info_model model = m_model;
        if ( model != null && model.getifopen)
        {
            Transform openeffect_obj = this.transform.Find("Effect/paiming_up");
            if (openeffect_obj != null)
            {
                CloneGameObject(openeffect_obj);
            }

            model.notifyfunction("SaveOpen", false);
        }
    }

    //challenge list function
    void ShowWaitForChallenge(PBMessage.ladderList waitlist)
    {
        // A null list is ignored and the previous data stays on screen.
        if (waitlist == null)
            return;
        // Invoke calls the method by its name string, so renaming IsShowUpgradeEffect breaks this
        // call silently.
        Invoke("IsShowUpgradeEffect", 0.5f);
        m_ArenaInfo = waitlist;

        ShowChallengeTimes(m_ArenaInfo.lastChallengeTime);

        Transform tran_clone = this.transform.Find("JJCPanel/ChallengePlayers/Player");
        if (tran_clone == null)
        {
            Helper.LogError( "Ui_event_arena/ShowWaitForChallenge/tran_clone is null");
            return;
        }

        if ( m_ArenaInfo != null)
        {
            int count = m_ArenaInfo.players.Count;
            // The server's cooldown restarts or clears the countdown on every list received.
            SetButtonCDstate( (int)m_ArenaInfo.cdtime );

            // An empty player list keeps the old opponent rows.
            if (count > 0)
            {
                DeleteListGameobj(PlayerList);

                // The first opponent in list order fills the right side by default. The local
                // player never gets a row, and labelcount counts only the rows actually placed.
                // For players [A, me, B], A is named "0" at y = 0 and B is named "2" at y = -114.
                // Names keep the list index so OnclickedPlayer can map a click back to the player.
                bool isloadlocalply = true;
                int labelcount = 0;

                for (int i = 0; i < count; ++i)
                {
                    PBMessage.ladderPlayer info = m_ArenaInfo.players[i];

                    if (info == null)
                    {
                        continue;
                    }

                    if ((long)info.roleid == FTPlayerLocal.roleInfo.m_RoleID)
                    {
                        ShowPlayerInfo(i);
                        continue;
                    }

                    if (isloadlocalply)
                    {
                        isloadlocalply = false;
                        ShowPlayerInfo(i);
                    }

                    GameObject clone = CloneGameObject(tran_clone);
                    if ( clone == null)
                        continue;

                    clone.name = i.ToString();
                    clone.transform.localPosition = new Vector3( 0, -114 * labelcount, 0);
                    ++labelcount;

                    PlayerList.Add(clone);

                    Helper.ChangeLabeText(clone.transform, "level", "Lv" + info.level.ToString());
                    Helper.ChangeLabeText(clone.transform, "fightvalue", info.fightval.ToString());
                    Helper.ChangeLabeText(clone.transform, "Label", Localization.Localize("arean_playerinfo 4"));
                    if (info.viplevel > 0)
                    {
                        SetGameobjectState(clone.transform, "isvip", true);
                    }

                    Transform iconobj = clone.transform.Find("headicon");
                    if (iconobj != null)
                    {
                        // Head sprite names count from 1 while profession counts from 0, as on the city's head.
                        Helper.ChangeSprite(iconobj.gameObject, "profession_" + (info.professionID + 1).ToString());
                        iconobj.localScale = new Vector3(70f,75f,1f);
                    }
                }
            }
        }

        // The preview models are bound to their panel textures after both sides have been set up.
        InitTextureSet();
    }

    /// <summary>
    /// Places the VIP label to the left of the role name, moved by half the name's width plus 2. A
    /// name 100 wide at x = 50 puts the VIP label at x = -2.
    /// </summary>
    void SetViplabelshowpostion(Transform parent, string path1, string path2)
    {
        if (parent == null)
            return;

        Transform viplabel = parent.Find(path1);
        Transform rolelabel = parent.Find(path2);

        if (viplabel == null || rolelabel == null )
            return;

        Vector2 size = Helper.ComputeLabelSize(rolelabel);
        viplabel.localPosition = rolelabel.localPosition - new Vector3(size.x / 2f + 2f, 0, 0);
    }

    //rank function
    void ShowRank(List<PBMessage.LadderTopPlayer> toplist)
    {
        // Rows are built in a coroutine, one per frame, so a long list doesn't stall a single
        // frame.
        StartCoroutine(LoadRankItems(toplist));
    }

    /// <summary>
    /// Sprite names for ranks 1 to 3, indexed by rank minus one.
    /// </summary>
    private string[] topname = new string[]{"label_GH_9","label_GH_10","label_GH_11"};

    IEnumerator LoadRankItems(List<PBMessage.LadderTopPlayer> toplist)
    {
        if (toplist != null)
        {
            Transform tran_clone = this.transform.Find("HeroPanel/DragPanel/ItemList/itemclone");
            if (tran_clone == null)
            {
                yield return null;
            }

            tran_clone.parent.localPosition = Vector3.zero;

            // ranklist is shared with the shop grid, so building the ranking also destroys any
            // shop rows.
            DeleteListGameobj( ranklist );

            for( int i = 0; i < toplist.Count; ++i){

                GameObject obj = CloneGameObject( tran_clone);
                PBMessage.LadderTopPlayer info = toplist[i];

                obj.name = info.roleID.ToString();
                obj.transform.localPosition = new Vector3(0, i * -85, 0);
                ranklist.Add(obj);

                // Ranks 1 to 3 swap the number for a sprite; rank 2 uses topname[1]. Ranks of 0 or
                // below, and any rank above 3, show the number.
                if (info.rank <= 3 && info.rank > 0)
                {
                    Helper.SetVisible(obj.transform, "rankpos", false);
                    Helper.SetVisible(obj.transform, "Top3", true);
                    Helper.ChangeSprite(obj.transform, "Top3", topname[info.rank - 1]);
                }
                else
                {
                    Helper.SetVisible(obj.transform, "rankpos", true);
                    Helper.SetVisible(obj.transform, "Top3", false);
                }

                // The rank text is written even when it is hidden, so toggling back to the number
                // needs no rewrite.
                Helper.ChangeLabeText( obj.transform, "rankpos", info.rank.ToString());
                Helper.ChangeLabeText( obj.transform, "rolename", info.name);
                Helper.ChangeLabeText( obj.transform, "fightvalue", info.fightval.ToString());
                Helper.ChangeLabeText( obj.transform, "level", info.level.ToString());
                Helper.ChangeLabeText( obj.transform, "profession", Localization.Localize("professional " + info.profession));
                Helper.ChangeLabeText( obj.transform, "viplevel", "VIP" + info.viplevel.ToString());
                // The VIP label shows only for VIP level 1 or higher, and is then positioned
                // against the role name.
                if( info.viplevel <= 0)
                {
                    SetGameobjectState(obj.transform, "viplevel", false);
                }
                else 
                {
                    SetGameobjectState(obj.transform, "viplevel", true);
                    SetViplabelshowpostion( obj.transform, "viplevel", "rolename");
                }

                // Yields after each row, spreading the build over frames.
                yield return null;
            }
        }

        yield return null;
    }
    //shop function
    void ShowShopInfo(PBMessage.GM_HonorShopInfo_Return data)
    {
        // The honor count is refreshed even when the shop data is null.
        ShowHonorCount();
        if (data != null)
        {
            Transform tran_clone = this.transform.Find("ShopPanel/DragPanel/ItemList/itemclone");
            if (tran_clone == null )
            {
                return;
            }
            tran_clone.parent.localPosition = Vector3.zero;

            // Clears ranklist, which the ranking also uses, so the shop grid replaces any rank
            // rows held in it.
            DeleteListGameobj(ranklist);

            float x = 0;
            float y = 0;

            string refreshcost = Localization.Localize("arena_shop 1");
            Helper.ChangeLabeText(this.transform, "ShopPanel/lefttime", refreshcost);
            m_RefreshCost = data.m_leftcount;

            for (int i = 0; i < data.m_HonorShopObjInfo.Count; ++i)
            {
                GameObject clone_obj = CloneGameObject(tran_clone);
                PBMessage.GM_HonorShopObjInfo info = data.m_HonorShopObjInfo[i];

                // Items go on a three-column grid, 309 apart across and 201 apart down. i = 0, 1,
                // 2 land at x = 0, 309, 618 on y = 0; i = 3 starts row y = -201 at x = 0; i = 4
                // goes to x = 309.
                if (i % 3 == 0)
                {
                    if( i != 0){
                        y -= 201;
                        x = 0;
                    }
                }else{
                    x += 309;
                }
                clone_obj.transform.localPosition = new Vector3(x , y, 0);

                ranklist.Add(clone_obj);
                // One local-database lookup is made per item.
                HonorShopGoodsInfo item_info = GetInfoByID(info.m_objid);
                //obj id
                Helper.ChangeLabeText(clone_obj.transform, "posinfo", info.m_objpos.ToString());
                Helper.ChangeLabeText(clone_obj.transform, "typeid", info.m_objid.ToString());

                if (item_info != null)
                {
                    // The row is named by object type id, which ViewGoodInfo parses when the row
                    // is clicked.
                    clone_obj.name = item_info.typeid.ToString();
                    //name
                    Helper.ChangeLabeText(clone_obj.transform, "name", item_info.name);
                    Helper.ChangeLabeText(clone_obj.transform, "needcost", "[FFF000]" + item_info.needcost.ToString() + "[-]");

                    // The count shows only for stacks above one; a single item leaves the label
                    // blank.
                    if (item_info.count > 1)
                    {
                        Helper.ChangeLabeText(clone_obj.transform, "count", item_info.count.ToString());
                    }
                    else
                    {
                        Helper.ChangeLabeText(clone_obj.transform, "count", string.Empty);
                    }

                    Helper.ChangeLabeText(clone_obj.transform, "Button/Label" , Localization.Localize("arena_buttonname 1"));
                    Helper.ChangeTexture(clone_obj.transform, "icon", item_info.iconname);
                }
            }
        }
    }

    /// <summary>
    /// Goods details read from the local database for one honor-shop entry: display name, stack
    /// count, object type id, price and icon.
    /// </summary>
    class HonorShopGoodsInfo
    {
        public string name;
        public int count;
        public int typeid;
        public int needcost;
        public string iconname;
    }

    /// <summary>
    /// Queries the honor-store table by id and reads the object id, number and price. The name and
    /// icon come from the object type table, with the color prefix placed before the name. It never
    /// returns null. If the database can't be opened or no row matches, the fields keep their
    /// defaults (0 and null), and if several rows match, the last one read wins.
    /// </summary>
    HonorShopGoodsInfo GetInfoByID(int id)
    {
        HonorShopGoodsInfo info = new HonorShopGoodsInfo();
        LocalConifg LC = LocalConifg.getInstance();
        if (LC.open("game.db") == false)
        {
            Helper.LogError("open local game.db failed");
            return info;
        }

        localItem reader;
        string sql = "select * from type_honor_store where id = " + id.ToString();
        bool isOK = LC.getLocalItem(sql, out reader);

        if (reader != null)
        {
            while (isOK && reader.read())
            {
                info.typeid = reader.getByColumnName("object_id", 0);
                info.count = reader.getByColumnName("number", 0);
                info.needcost = reader.getByColumnName("price", 0);

                // An object id of 0 skips the object type lookup, leaving the name and icon null.
                if (info.typeid != 0)
                {
                    Type_Object typeinfo = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
                    if (typeinfo != null)
                    {
                        info.name = typeinfo.s_color + typeinfo.m_name;
                        info.iconname = typeinfo.m_objecticon;
                    }
                }
            }

            reader.close();
        }
        return info;
    }

    /// <summary>
    /// One score-reward entry from the local database: its id, the score needed, and the object,
    /// amount, name and icon it gives.
    /// </summary>
    class LadderScoreItemInfo
    {
        public int id;
        //input
        public int costscore;
        //output
        public int recievetypeid;
        public int recievenum;
        public string recievename;
        public string iconname;
    }

    /// <summary>
    /// Queries the score-reward table by id. It reads the id, the object and amount given and the
    /// score cost, then takes the name and icon from the object type table. Like GetInfoByID, it
    /// returns a default-filled object when the database can't be opened or no row matches.
    /// </summary>
    LadderScoreItemInfo GetScoreInfoByID(uint id)
    {
        LadderScoreItemInfo info = new LadderScoreItemInfo();
        LocalConifg LC = LocalConifg.getInstance();
        if (LC.open("game.db") == false)
        {
            Helper.LogError("open local game.db failed");
            return info;
        }

        localItem reader;
        string sql = "select * from type_ladder_socre_reward where id = " + id.ToString();
        bool isOK = LC.getLocalItem(sql, out reader);

        while (isOK && reader.read())
        {
            info.id = reader.getByColumnName("id", 0);
            info.recievetypeid = reader.getByColumnName("object_id", 0);
            info.recievenum = reader.getByColumnName("object_num", 0);
            info.costscore = reader.getByColumnName("cost_socre", 0);

            if (info.recievetypeid != 0)
            {
                Type_Object typeinfo = Local_Type_Object.getInstance().GetObj((uint)info.recievetypeid);
                if (typeinfo != null)
                {
                    info.recievename = typeinfo.m_name;
                    info.iconname = typeinfo.m_objecticon;
                }
            }
        }

        reader.close();

        return info;
    }
   
    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, but the list is cleared at once, so
    /// the next build starts empty.
    /// </summary>
    void DeleteListGameobj(List<GameObject> list)
    {
        if (list == null)
            return;
        for (int i = 0; i < list.Count; ++i)
        {
            Destroy(list[i]);
        }
        list.Clear();
    }

    //button click function 
    void Btn_GetOnclicked(GameObject btnobj)
    {
        // The button's parent is the score row, named by reward id, so parsing that name recovers
        // the id to claim.
        uint id = 0;
        if (uint.TryParse(btnobj.transform.parent.name, out id))
        {
            if (m_model != null)
                m_model.notifyfunction("RequestLadderScoreBuy", id);
        }
    }

    /// <summary>
    /// The checkbox handlers act only on the checked state; the event for the tab being unchecked
    /// is ignored.
    /// </summary>
    void ArenaBtnOnclicked(bool is_check)
    {
        if (is_check)
        {
            m_showeffect = true;
            ShowJJCPanel();

            ArenaChallengeGuide();
        }
    }

    void HeroBtnOnclicked(bool is_check)
    {
        if (is_check)
        {
            // Re-enables the slide-in and asks for the top list, which comes back to ShowRank.
            m_showeffect = true;
            ShowHeroPanel();

            if (m_model != null)
            {
                m_model.notifyfunction("SendTopListMsg", null);
            }
        }
    }

    void VauleBtnOnclicked(bool is_check)
    {
        if (is_check)
        {
            // Unlike the other tabs, this one leaves m_showeffect as it is, so the slide-in plays
            // only on the first score build and after another tab turns it back on.
            ShowValuePanel();
            if (m_model != null)
            {
                m_model.notifyfunction("RequestLadderScoreInfo", null);
            }
        }
    }

    void ShopBtnOnclicked(bool is_check)
    {
        if (is_check)
        {
            m_showeffect = true;
            ShowShopPanel();

            if (m_model != null)
            {
                // The shop reply returns to ShowShopInfo.
                m_model.notifyfunction("RequestHonorShopInfo", null);
            }
        }
    }

    void RefreshButtonOnclicked( GameObject obj)
    {

        // The refresh cost is filled into the localized dialog text through its format slot.
        string refresh = Localization.Localize("secertStore refresh inform");
        refresh = string.Format(refresh, m_RefreshCost);
        GTDialogManager.DialogBox( string.Empty, refresh, GTDialog.DialogStyle.OKCancel, IsRefreshCallback,true,DialogTipType.HonorShopRefresh);
    }

    void IsRefreshCallback(GTDialog dialog, GTDialog.Action action)
    {
        // Refresh is requested only on OK, and only when the model exists.
        if (action == GTDialog.Action.OK && m_model != null)
        {
            m_model.notifyfunction("RequestHonorShopRefresh", null);
        }
    }

    //challenge button click function
    void ChallengeButtonOnclicked(GameObject obj)
    {
        // While the cooldown runs, the button offers to clear it for the listed diamond cost
        // instead of challenging.
        if(m_timestart){

            string cdtip = Localization.Localize("arena_tips 1");
            cdtip = string.Format(cdtip, m_ArenaInfo.costdiamond);
            GTDialogManager.DialogBox(string.Empty, cdtip, GTDialog.DialogStyle.OKCancel, IsSureOnClicked);
            return;
        }

        if (m_model != null)
        {
            // Sends ChooseID, the opponent last shown on the right, and then finishes and closes
            // the arena guide.
            m_model.notifyfunction("SendStartChallengeMsg", ChooseID);
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Arena);
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Arena);
        }
    }

    void IsSureOnClicked( GTDialog dialog,GTDialog.Action action){
        // The clear-cooldown request is sent only on OK, and its reply arrives in UpdateCDtime.
        if(action == GTDialog.Action.OK && m_model != null){
            m_model.notifyfunction("RequestClearCDTimes", null);
        }
    }

    /// <summary>
    /// A null reply is logged and ignored. Result 0 clears the cooldown. Result 2 opens the
    /// not-enough-money dialog with the current diamond cost. Every other result, including 0,
    /// shows a prompt whose localization key ends in the result number, so 0 both clears the
    /// cooldown and shows the text for 0.
    /// </summary>
    void UpdateCDtime( PBMessage.GM_LadderClearCDTimeReturn acr)
    {
        if ( acr == null)
        {
            Helper.LogError( "ui_event_arena/UpdateCDtime acr is null");
            return;
        }

        if(acr.result == 0)
        {
            ChallengeCDtime = 0;
            SetButtonCDstate((int)ChallengeCDtime);
        }

        if( acr.result == 2)
        {
            int diamondcost = 0;
            if ( m_ArenaInfo != null){
                diamondcost = (int)m_ArenaInfo.costdiamond ;
            }
            GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTDialogManager.DialogBoxNoMoneyTip(scene , diamondcost, win, true);
        }else{
            PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, Localization.Localize("arena_ClearCDtime_result " + acr.result.ToString()));
        }
    }

    /// <summary>
    /// The fallback values 5, 1 and 0 apply only without arena data. The dialog text's slots take
    /// the price, the times per purchase and the purchases left, in that order.
    /// </summary>
    void AddChallengeTimesButtonOnclicked( GameObject obj){
        uint price = 5;
        uint times = 1;
        uint lefttimes = 0;
        if(m_ArenaInfo != null){
            price = m_ArenaInfo.buyprise;
            times = m_ArenaInfo.buytimes;
            lefttimes = m_ArenaInfo.lastBuyTime;
        }

        string content = Localization.Localize("arena_buy_challengetimesTips");
        content = string.Format(content, price, times, lefttimes);
        string title  = Localization.Localize("arena_buy_challengetimesTitle");
        GTDialogManager.DialogBox( title, content, GTDialog.DialogStyle.OKCancel, IsSureBuy); 
    }

    void IsSureBuy(GTDialog dialog, GTDialog.Action action){
        if( action == GTDialog.Action.OK && m_model != null){
            // Sends the purchase on OK; its success reaches UpdateChallengeTimes.
            m_model.notifyfunction("SendPurchasePkCountMsg", null);
        }
    }

    void Btn_viewOnclicked()
    {
        OpenRankRewardDialog();
    }

    /// <summary>
    /// Writes the player's own rank reward twice: into the ranking dialog with an "x " prefix and
    /// into the challenge panel without one.
    /// </summary>
    void SetMyRankReward()
    {
        if (m_ArenaInfo != null)
        {
            Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/myreward/label1", "x " + m_ArenaInfo.m_bindgold.ToString());
            Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/myreward/label2", "x " + m_ArenaInfo.m_soulstone.ToString());
            Helper.ChangeLabeText(this.transform, "HeroPanel/ViewReward/myreward/label3", "x " + m_ArenaInfo.m_prisepresitige.ToString());

            Helper.ChangeLabeText(this.transform, "JJCPanel/myreward/label1", m_ArenaInfo.m_bindgold.ToString());
            Helper.ChangeLabeText(this.transform, "JJCPanel/myreward/label2", m_ArenaInfo.m_soulstone.ToString());
            Helper.ChangeLabeText(this.transform, "JJCPanel/myreward/label3", m_ArenaInfo.m_prisepresitige.ToString());
        }
    }

    void Btn_CloseRankRewardDialog(){
        SetGameobjectState( this.transform, "HeroPanel/ViewReward", false);
    }

    /// <summary>
    /// Opponent rows are named by their index in the player list, so the parsed name selects the
    /// player to show.
    /// </summary>
    void OnclickedPlayer(GameObject obj){
        int imdex = 0; 
        if ( int.TryParse(obj.name, out imdex))
        {
            ShowPlayerInfo(imdex);
        }
    }

    /// <summary>
    /// Starts true so the first score build slides in; the challenge, ranking and shop tab handlers
    /// set it again.
    /// </summary>
    bool m_showeffect = true;

    void CloseWindow()
    {
        GTWindowManager.closeWindow(this.gameObject);
    }

    /// <summary>
    /// Shop rows are named by object type id; a name that doesn't parse opens nothing.
    /// </summary>
    void ViewGoodInfo(GameObject obj)
    {
        int typeid = 0;
        if (int.TryParse(obj.name, out typeid))
        {
            UtilityDialogFactory.pos = new Vector3(250, 0, 0);
            UtilityDialogFactory.ShowGoodsDialog((uint)typeid, 1,null , true);
        }
    }

    /// <summary>
    /// Reads the slot and object id back from the hidden labels of the clicked row. A value of "0",
    /// which GetLabelContents also returns for a missing label, cancels the purchase. The price and
    /// name texts fill the confirmation dialog.
    /// </summary>
    void HonorShopBuyOnclickd(GameObject clickobj)
    {
        int objpos = 0;
        int typeid = 0;
        string objposstr = GetLabelContents(clickobj.transform.parent, "posinfo");
        string typeidstr = GetLabelContents(clickobj.transform.parent, "typeid");

        string name = GetLabelContents(clickobj.transform.parent, "name");
        string needcoststr = GetLabelContents(clickobj.transform.parent, "needcost");
        if (objposstr != "0" && typeidstr != "0" && int.TryParse(objposstr, out objpos)
            && int.TryParse(typeidstr, out typeid))
        {
            // Stored in the shared request; it is sent only if the dialog is confirmed.
            buyinfo.m_ObjId = typeid;
            buyinfo.m_ObjPos = objpos;

            string buystr = Localization.Localize("arena_shop_buytips");
            buystr = string.Format(buystr, needcoststr, name);
            GTDialogManager.DialogBox(string.Empty,buystr,GTDialog.DialogStyle.OKCancel,IsSureBuyCallback);
        }
    }

    void IsSureBuyCallback(GTDialog dialog,GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK && m_model != null)
        {
            m_model.notifyfunction("RequestHonorShopBuy", buyinfo);
        }
    }

    /// <summary>
    /// Returns "0" when the parent, child or label is missing, so callers treat "0" as no value.
    /// </summary>
    string GetLabelContents(Transform parent,string path)
    {
        string value = "0";
        if (parent != null)
        {
            Transform tran_clone = parent.Find(path);
            if (tran_clone != null)
            {
                UILabel label = tran_clone.GetComponent<UILabel>();
                if (label != null)
                {
                    value = label.text;
                }
            }
        }
        return value;
    }

    /// <summary>
    /// Each Show*Panel method activates one panel and deactivates the other three, so only one
    /// panel is visible at a time.
    /// </summary>
    void ShowShopPanel()
    {
        SetGameobjectState("ShopPanel", true);
        SetGameobjectState("HeroPanel", false);
        SetGameobjectState("JJCPanel", false);
        SetGameobjectState("ValuePanel", false);
    }

    void ShowJJCPanel()
    {
        SetGameobjectState("JJCPanel", true);
        SetGameobjectState("HeroPanel", false);
        SetGameobjectState("ValuePanel", false);
        SetGameobjectState("ShopPanel", false);
    }

    void ShowHeroPanel()
    {
        SetGameobjectState("HeroPanel", true);
        SetGameobjectState("JJCPanel", false);
        SetGameobjectState("ValuePanel", false);
        SetGameobjectState("ShopPanel", false);
    }

    void ShowValuePanel()
    {
        SetGameobjectState("ValuePanel", true);
        SetGameobjectState("HeroPanel", false);
        SetGameobjectState("JJCPanel", false);
        SetGameobjectState("ShopPanel", false);
    }

    void SetGameobjectState(string path, bool isactive)
    {
        SetGameobjectState(this.transform, path, isactive);
    }

    /// <summary>
    /// The active state is changed only when it differs, which avoids redundant enable or disable
    /// callbacks; a missing path is ignored.
    /// </summary>
    void SetGameobjectState(Transform parent, string path, bool isactive)
    {
        if (parent == null)
            return;

        Transform tran_clone = parent.Find(path);
        if (tran_clone != null )
        {
            if (tran_clone.gameObject.activeSelf != isactive)
            {
                tran_clone.gameObject.SetActive(isactive);
            }
        }
    }

    /// <summary>
    /// A clone goes under the same parent as its template, with its local position and scale reset
    /// and SetActive called explicitly, so an inactive template still yields visible rows. Callers
    /// set the final position afterwards.
    /// </summary>
    GameObject CloneGameObject(Transform clone)
    {
        if (clone == null)
            return null;

        return CloneGameObject(clone.gameObject);
    }

    GameObject CloneGameObject(GameObject clone)
    {
        if (clone == null)
            return null;

        return CloneGameObject(clone.transform.parent.gameObject, clone);
    }

    GameObject CloneGameObject(GameObject parent, GameObject clone)
    {
        GameObject returngameobj = null;
        if (parent != null && clone != null)
        {
            returngameobj = GameObject.Instantiate(clone) as GameObject;
            returngameobj.transform.parent = parent.transform;
            returngameobj.transform.localPosition = Vector3.zero;
            returngameobj.transform.localScale = Vector3.one;
            returngameobj.SetActive(true);
        }
        return returngameobj;
    }

    /// <summary>
    /// Rank rows are named by role id, so parsing the parent's name gives the player to view. A
    /// name that doesn't fit an int fails to parse, and the click does nothing.
    /// </summary>
    void Btn_ViewPlayer(GameObject obj)
    {
        int player = 0 ;
        if( int.TryParse( obj.transform.parent.name, out player)) {
            ViewProfileManager.GetInstance().OpenViewProfileUI(player, this.gameObject);
        }
    }

    void OnDestroy()
    {
        // Puts the model's submenu back to the challenge tab, so the next opening starts there
        // unless the model's submenu is changed first.
        if(m_model!=null)
        {
            Arena_info_model model = m_model;
            if(model!=null)
            {
                model.SetSecondmenu(SecondSystem.Arena);
            }
        }
    }

	/// <summary>
	/// Draws a rank number as one sprite per digit, each sprite named after its digit character.
	/// Earlier digit clones are removed first. Digits sit 20 apart from a start offset that depends
	/// on the number of digits, so rank 123 starts at x = -20 and places digits at -20, 0 and 20.
	/// </summary>
	private void ShowRankScore( Transform tran_clone, int num)
    {
        string rank = num.ToString();
        string clonename = "clonenum";
        
        if ( tran_clone == null )
        {
            Helper.LogError( "pet:numclone is null");
            return;
        }

        Transform parent = tran_clone.parent;
        int count = parent.childCount;

        // Each pass finds the next clone by name. DestroyImmediate is needed here: with the
        // deferred Destroy, Find would keep returning the same clone. The loop runs childCount
        // times, which is enough to reach every clone.
        for ( int i = 0; i < count; ++i )
        {
            Transform clone = parent.Find( clonename );
            if ( clone != null )
            {
                DestroyImmediate(clone.gameObject);
            }
        }

        int x = 0;
        int labellen = rank.Length;
        // Every extra digit moves the start 10 left, and lengths above five keep the five-digit
        // offset.
        switch (labellen )
        {
            case 0:
                x = 0;
                break;
            case 1:
                x = 0;
                break;
            case 2:
                x = -10;
                break;
            case 3:
                x = -20;
                break;
            case 4:
                x = -30;
                break;
            case 5:
                x = -40;
                break;
            default:
                x = -40;
                break;
        }

        for ( int i = 0; i < rank.Length; ++i )
        {
            char ch = rank[i];
            GameObject objclone = GameObject.Instantiate( tran_clone.gameObject ) as GameObject;
            objclone.transform.parent = tran_clone.parent;
            objclone.transform.localPosition = new Vector3( x + 20 * i, 0, 0 );
            // The scale is set before MakePixelPerfect, which then resizes the sprite to its pixel
            // size.
            objclone.transform.localScale = new Vector3( 22, 30, 1 );
            objclone.name = clonename;
            UISprite sprite = objclone.GetComponent<UISprite>();
            if ( sprite != null )
            {
                sprite.spriteName = ch.ToString();
                sprite.MakePixelPerfect();
                objclone.SetActive(true);
            }
        }
    }
}
