/*
 * Runs the duel matchmaking panel. Awake finds its NGUI widgets by hierarchy path, registers with
 * the Kessen model, fills the opponent side with placeholders and shows a silhouette; Start binds
 * the 3D portrait textures and fills the local player's side from saved role info. The start
 * button sends a match request through the model and starts a search timer that FixedUpdate
 * advances from real time. Results come back through methods whose names match the four names
 * registered with the model: UpdateEnemyInfoTime sets the time limit, UpdateEnemyInfoList fills in
 * the opponent or reports failure, and BuyReturnInfo reports a purchase. The search state lives in
 * update_on, start_on, startTime, last_time and total, and every way of stopping a search goes
 * through MarryDont; a separate one-second InvokeRepeating counts down the daily award.
 */
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;
public class Kessen_UIEvent : MonoBehaviour
{
    /// <summary>
    /// Kessen model fetched in Awake; it may be null, and every call made on it below is guarded.
    /// </summary>
    private BaseModel model;
    private UITexture DeathEmailImg;
    private Transform Left_info;
    private UILabel Left_rolename;
    private UILabel Left_level;
    private UILabel Left_military;
    private UILabel Left_winrate;
    private UILabel LeftToplabel_2;
    private UILabel Left_RankLevel;
    private Transform templeteStarL;
    private UILabel Label_Num;
    private UILabel Label_RankRLeft;
    private UILabel Label_LevelLeft;
    /// <summary>
    /// Sprite names for an empty and a filled rank star, assigned to each cloned star icon.
    /// </summary>
    private string nullStar = "24";
    private string ownStar = "23";
    private Transform Right_info;
    private UISprite Right_role;
    private UILabel Right_rolename;
    private UILabel Right_level;
    private UILabel Right_military;
    private UILabel Right_winrate;
    private UILabel RightToplabel_2;
    private Transform Center_panel;
    private UILabel Label_LevelRight;
    /// <summary>
    /// Sprite names paired by index with posArr. ShowRightBlackImg reads both at image_num, and
    /// FixedUpdate cycles image_num through 0..3, so both arrays need at least four entries in
    /// matching order.
    /// </summary>
    private string[] player1 = new string[]{"label_TP_1_2","label_TP_1","label_TP_1_3","label_TP_1_1"};
    private Vector3[] posArr = new Vector3[]{new Vector3(124, 19, -11),new Vector3(99, -5.2f, -11),new Vector3(141, 38, -11),new Vector3(124, 19, -11)};
    private Transform templeteStarR;
    private UILabel Label_RankRight;
    private UILabel Label_RankLevelRight;
    private Transform Mater_time;
    private UILabel time1;
    private UILabel time2;
    private Transform But_start;
    private Transform But_sbo;
    private Transform But_Reture;
    private Transform Button_military;
    private UILabel m_nowpip;
    private string m_str1;
    private string m_str2;
    private Transform Label_Obj;
    /// <summary>
    /// Whole seconds elapsed in the current search, computed in FixedUpdate and capped at total.
    /// </summary>
    private float last_time;
    /// <summary>
    /// Search time limit in seconds; 180 until UpdateEnemyInfoTime replaces it with the server's
    /// matchEndTime.
    /// </summary>
    private int total = 180;
    /// <summary>
    /// Rounded-up realtimeSinceStartup, captured on the first FixedUpdate after start_on is set.
    /// </summary>
    private float startTime;
    /// <summary>
    /// A one-shot request for FixedUpdate to capture startTime; update_on below keeps the timer and
    /// the silhouette animation running.
    /// </summary>
    private bool start_on;
    private int image_num;
    private float image_time;
    private bool update_on;
    /// <summary>
    /// Cleared when the first match result arrives; after that UpdateEnemyInfoTime no longer
    /// restarts the timer.
    /// </summary>
    bool _isStart = true;
    private bool hasguide;
    private NewGuidelines guideIndex;
    private UILabel deathTime;
    /// <summary>
    /// Seconds until the daily award becomes claimable; counted down once per second by
    /// updateAwardTime.
    /// </summary>
    private int m_remaindAwardTime;
    private Transform dayAwardPanel;
    private Transform dayAwardTime;
    private Transform dayAwardGet;
    RenderTexture m_rendertextureSelf = null;
    RenderTexture m_rendertextureEnemy = null;
    public Create3DModelToShow Myplayer_model;
    public Create3DModelToShow Otherplayer_model;
    /// <summary>
    /// Indexed by getProfessionName; the order decides which profession codes map to which name.
    /// </summary>
    private string[] proName = new string[]{"warrior","mage","archer","pastor"};
    
    private Transform effVSFire;
    private Transform effVSStart;
    /// <summary>
    /// The order matters. InSearchObject fills Center_panel and Right_info, Marryplay uses
    /// Right_info to find the right-hand labels, and Init writes to those labels without null
    /// checks.
    /// </summary>
    private void Awake()
    {

        update_on = false;
        InSearchObject();
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);
        if (null != model)
        {
            // These names match the handler methods UpdateRoleInfo, UpdateEnemyInfoTime,
            // UpdateEnemyInfoList and BuyReturnInfo below.
            model.RegisterViewObject("UpdateRoleInfo", gameObject);
            model.RegisterViewObject("UpdateEnemyInfoTime", gameObject);
            model.RegisterViewObject("UpdateEnemyInfoList", gameObject);
            model.RegisterViewObject("BuyReturnInfo", gameObject);
        }
        if (effVSFire != null)
        {
            effVSFire.gameObject.SetActive(true);
        }
        
        Marryplay();
        Init();
        GuidePlayer();
    }

    private void Start()
    {
        // Binds the portrait textures before UpdateRoleInfo starts building the local player's
        // model into them.
        InitTextureSet();
        UpdateRoleInfo();
    }
    /// <summary>
    /// Each lookup uses a fixed path, so moving or renaming a widget in the prefab leaves its field
    /// null. Center_panel and Left_info are dereferenced without checks, so those two paths must
    /// exist.
    /// </summary>
    private void InSearchObject()
    {
        Transform tempFx= transform.Find("Camera/Anchor/Center Panel/TopfightControl/effectVs1/effectAnchor/vs_ui01");
        if (null != tempFx)
            effVSFire = tempFx;

        tempFx = transform.Find("Camera/Anchor/Center Panel/TopfightControl/effectVs2/effectAnchor/vs_ui02");
        if (null != tempFx)
            effVSStart = tempFx;

        Transform obj = transform.Find("Camera/Anchor/Center Panel/TopfightControl");
        if (obj != null)
        {
            Center_panel = obj;
        }
        obj = Center_panel.transform.Find("Left_info/Person_info");
        if (obj != null)
        {
            Left_info = obj;
        }
        obj = Center_panel.transform.Find("dayAward/dayfirstaward/Sprite (deth)");
        if (obj != null)
        {
            DeathEmailImg = obj.GetComponent<UITexture>();
        }

        obj = Center_panel.transform.Find("Right_info/Person_info");
        if (obj != null)
        {
            Right_info = obj;
        }
        obj = Left_info.transform.Find("tabel/Role_info/Label_name");
        if (obj != null)
        {
            Left_rolename = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("tabel/Level/Label_value");
        if (obj != null)
        {
            Left_level = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("tabel/Military/Label_value");
        if (obj != null)
        {
            Left_military = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("tabel/Win_rate/Label_value");
        if (obj != null)
        {
            Left_winrate = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("Top/Label_2");
        if (obj != null)
        {
            LeftToplabel_2 = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("RankInfo/Label_Name");
        if(obj != null)
        {
            Left_RankLevel = obj.GetComponent<UILabel>();
        }

        obj = Left_info.transform.Find("RankInfo/imgStar");
        if (obj != null)
        {
            templeteStarL = obj;
        }
        obj = Left_info.transform.Find("RankInfo/Label_Num");
        if (obj != null)
        {
            Label_Num = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("RankInfo/imgTitle");
        if (obj != null)
        {
            Label_RankRLeft = obj.GetComponent<UILabel>();
        }
        obj = Left_info.transform.Find("RankInfo/Label_Level");
        if (obj != null)
        {
            Label_LevelLeft = obj.GetComponent<UILabel>();
        }

        obj = Center_panel.transform.Find("Button_military/Button/Start_Button");
        if (obj != null)
        {
            But_start = obj;
        }
        obj = Center_panel.transform.Find("Button_military/Button/Sbolish_Button");
        if (obj != null)
        {
            But_sbo = obj;
        }
        obj = Center_panel.transform.Find("Button_military");
        if (obj != null)
        {
            Button_military = obj;
        }
        obj = Center_panel.transform.Find("Label_Obj");
        if (obj != null)
        {
            Label_Obj = obj;
        }

        obj = transform.Find("effectCamera");

        obj = Center_panel.transform.Find("dayAward/dayawardtime");
        if(null != obj)
        {
            dayAwardTime = obj;
        }
        obj = Center_panel.transform.Find("dayAward/dayawardGet");
        if (null != obj)
        {
            dayAwardGet = obj;
        }
        obj = Center_panel.transform.Find("dayAward/dayawardtime/time_label");
        if (null != obj)
        {
            deathTime = obj.GetComponent<UILabel>();
        }
        obj = Center_panel.transform.Find("dayAward");
        if(null != obj)
            dayAwardPanel = obj;


        // Shows the idle prompt object until a search starts.
        GameObjShow(Label_Obj, true);

        // Fills the award icon from the item with the fixed id used by SetTexture.
        SetTexture(DeathEmailImg);
    }
    /// <summary>
    /// Finds the opponent-side widgets under Right_info, then picks and shows the first silhouette
    /// frame.
    /// </summary>
    private void Marryplay()
    {
        Transform marry_obj = Right_info.transform.Find("tabel/Role_info/Label_name");
        if (marry_obj != null)
        {
            Right_rolename = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("Role_image/Role");
        if (marry_obj != null)
        {
            Right_role = marry_obj.GetComponent<UISprite>();
        }
        marry_obj = Right_info.transform.Find("tabel/Level/Label_value");
        if (marry_obj != null)
        {
            Right_level = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("tabel/Military/Label_value");
        if (marry_obj != null)
        {
            Right_military = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("tabel/Win_rate/Label_value");
        if (marry_obj != null)
        {
            Right_winrate = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("Top/Label_2");
        if (marry_obj != null)
        {
            RightToplabel_2 = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("RankInfo/Label_Name");
        if (marry_obj != null)
        {
            Label_LevelRight = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("RankInfo/imgStar");
        if (marry_obj != null)
        {
            templeteStarR = marry_obj;
        }
        marry_obj = Right_info.transform.Find("RankInfo/imgTitle");
        if(null != marry_obj)
        {
            Label_RankRight = marry_obj.GetComponent<UILabel>();
        }
        marry_obj = Right_info.transform.Find("RankInfo/Label_Level");
        if(null != marry_obj)
        {
            Label_RankLevelRight = marry_obj.GetComponent<UILabel>();
        }


        // The int overload of Random.Range excludes its upper bound, so the first frame is 0, 1 or
        // 2. The animation in FixedUpdate later reaches 3 as well.
        image_num = Random.Range(0,3);

        ShowRightBlackImg();
    }

    private void ShowRightBlackImg()
    {
        if (Right_role != null)
        {
            // Swaps the silhouette frame; each frame has its own position from posArr.
            Right_role.spriteName = player1[image_num];
            Right_role.transform.localPosition = posArr[image_num];
            // Resizes the sprite to the new frame's native size after the swap.
            Right_role.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Resets the opponent side to placeholders; it runs in Awake and again from PipOnceMarry.
    /// InsertLocalize calls String.Insert at index 11 or 12, which throws if the localized text is
    /// shorter than that.
    /// </summary>
    private void Init()
    {
        Right_rolename.text = "???";
        RightToplabel_2.text = "???";
        Label_LevelRight.text = "??";

        Right_level.text = InsertLocalize("??", 12, 11);
        Right_military.text = InsertLocalize("??", 14, 12);
        Right_winrate.text = InsertLocalize("??", 13, 11);
    }

    /// <summary>
    /// Runs only on a successful match. But_Reture is first looked up here, so until then
    /// GameObjShow receives null for it and does nothing.
    /// </summary>
    private void InsearchRightObj()
    {
        Transform tempobj = Center_panel.transform.Find("But_Reture");
        if (tempobj != null)
        {
            But_Reture = tempobj;
        }
        GameObjShow(But_start, false);
        GameObjShow(But_Reture,false);
        GameObjShow(Mater_time,false);
    }
    //显示角色信息
    private void UpdateRoleInfo()
    {
        // Left-side values all come from the role info cached by Kessen_Manage.
        Roleinfo role = Kessen_Manage.GetInstance().GetSaveedRoleInfo();
        
        // Example: 3 wins and 1 loss give Consult 75, and "75" is inserted at index 11 of text 13
        // before "%" is appended.
        Left_winrate.text = InsertLocalize(Consult(role.winCount, role.loseCount).ToString(),13,11) + "%";
        Left_military.text = InsertLocalize((role.winCount + role.loseCount).ToString(), 14, 12);
        LeftToplabel_2.text = role.serverID + " " + InitLocalize(15) + " " + role.serverName;
        Left_level.text = InsertLocalize(role.topfightlevel.ToString(),12,11);

        // Copies the level into the local player's role info, so other readers of m_topFightLevel
        // see the same value.
        FallenTitan.FTPlayerLocal.roleInfo.m_topFightLevel = role.topfightlevel;

        Left_rolename.text = role.serverID + "" + InitLocalize(15) + " " + FallenTitan.FTPlayerLocal.roleInfo.m_Name + "  " + InsertLocalize(Consult(role.winCount, role.loseCount).ToString(), 13, 18) + "%";
        m_remaindAwardTime = role.nextfirstWinTime;

        
        int[] fashions = FallenTitan.FTPlayerLocal.Instance().fashion;
        List<int> tempfashion = new List<int>();
        // Only the first four fashion slots are passed, so the fashion array must hold at least
        // four entries.
        tempfashion.Add(fashions[0]);
        tempfashion.Add(fashions[1]);
        tempfashion.Add(fashions[2]);
        tempfashion.Add(fashions[3]);

        StartCoroutine(ShowSelfModel(role.profession, tempfashion));
        // Only a value above 1 starts the countdown; exactly 1 is treated like 0 and shows the
        // award as claimable.
        if (m_remaindAwardTime > 1)
        {
            // A delay of 0 makes the first tick immediate; after that it ticks every second until
            // updateAwardTime cancels it at zero.
            InvokeRepeating("updateAwardTime", 0, 1.0f);
        }
        else
        {
            dayAwardTime.gameObject.SetActive(false);
            dayAwardGet.gameObject.SetActive(true);
            deathTime.text = "00:00:00";
        }

        Left_RankLevel.text = role.topfightlevel == 0?Localization.Localize("Kessen Tip TopRank"):(role.topfightlevel+ Localization.Localize("Kessen Tip RankDes"));

        // Groups levels in fives and truncates. Example: level 7 gives (7+4)/5 = 2, so the key is
        // "DuelWar Rank4"; levels 1 to 5 give key 5; level 0 gives key 6.
        int rankCompare = (int)((role.topfightlevel + 4) / 5);
        // Position inside a group of five, counted downward. Level 7 gives 5 - (6 % 5) = 4, level
        // 5 gives 1, level 1 gives 5. Level 0 does not use this value.
        int rankCompareSub = 5 - (int)(((role.topfightlevel - 1) % 5));
        
        if(null != Label_RankRLeft)
        {
            Label_RankRLeft.text = Localization.Localize("DuelWar Rank" + (6-rankCompare));
        }
        if(null != Label_LevelLeft)
        {
            if (role.topfightlevel == 0)
            {
                Label_LevelLeft.text = role.topfightstar + string.Empty;
            }
            else
                Label_LevelLeft.text = rankCompareSub + string.Empty;
        }

        // Level 0 shows the star count as text; any other level shows a row of star icons instead.
        if (role.topfightlevel == 0)
        {
            if (null != Label_Num)
            {
                Label_Num.gameObject.SetActive(true);
                Label_Num.text = Localization.Localize("Kessen Tip CurStarNum For topLevel")+ role.topfightstar;
            }
        }
        else if(null!=templeteStarL)
        {
            float temploteScale = templeteStarL.localScale.y;
            float posX = templeteStarL.localPosition.x;
            float posY = templeteStarL.localPosition.y;

            // One clone of the hidden template per possible star, with the first topfightstar
            // clones filled. Example: max 3, owned 2, template scale 20 and y 0 give filled stars
            // at y 0 and -22 and an empty star at -44.
            for (int i = 0; i < role.topfightstarmax; i++)
            {
                GameObject gai = Object.Instantiate(templeteStarL.gameObject) as GameObject;
                // Parenting under the template's parent keeps the clones in the template's local
                // coordinate space.
                gai.transform.parent = templeteStarL.parent;

                UISprite sprit = gai.GetComponent<UISprite>();
                if (null != sprit)
                {
                    sprit.spriteName = i < role.topfightstar ? ownStar : nullStar;
                    sprit.MakePixelPerfect();
                }

                gai.SetActive(true);
                gai.transform.localPosition = new Vector3(posX, posY - (i) * (temploteScale + 2), templeteStarL.localPosition.z);
            }
        }

    }

    /// <summary>
    /// Coroutine wrapper: the model is built synchronously on the first step and the coroutine ends
    /// at once. The weapon id passed is always 0.
    /// </summary>
    public IEnumerator ShowSelfModel(int profession,List<int> tempfashion)
    {
        CreateRoleModel(Myplayer_model, profession, tempfashion,0);
        yield break;
    }
    public IEnumerator ShowEnemyModel(int profession,List<int> tempfashion)
    {
        CreateRoleModel(Otherplayer_model, profession, tempfashion,0);

        yield break;
    }

    /// <summary>
    /// Maps professions 0/4/5, 1/6/7, 2/8/9 and 3/10/11 to the four entries of proName; any other
    /// value returns an empty string.
    /// </summary>
    public string getProfessionName(int profession)
    {
        int iPro = profession;

        string pro = string.Empty;


        if (iPro == 0 || iPro == 4 || iPro == 5)
        {
            pro = proName[0];
        }   
        else if (iPro == 1 || iPro == 6 || iPro == 7)
        {
            pro = proName[1];
        }   
        else if (iPro == 2 || iPro == 8 || iPro == 9)
        {
            pro = proName[2];
        }   
        else if (iPro == 3 || iPro == 10 || iPro == 11)
        {
            pro = proName[3];
        }
       
         
        return pro;
    }


    /// <summary>
    /// Win percentage, rounded. Example: 2 wins and 1 loss give 66.67, which rounds to 67.
    /// Mathf.RoundToInt sends exact halves to the even integer, so 1 win and 7 losses (12.5) give
    /// 12. No matches gives 0 rather than a division by zero.
    /// </summary>
    private int Consult(float win, float lose)
    {
        float blank = win + lose;
        if (blank == 0) return 0;
        float result = win / blank * 100;
        return Mathf.RoundToInt(result);
    }



    private void UpdateEnemyInfoTime(GM_StartMatch pdata)
    {       
        // Only a zero result starts the countdown; any other result changes nothing on the panel.
        if (pdata.result == 0)
        {
            GameObjShow(Mater_time, true);
            GameObjShow(Label_Obj, false);
            if (_isStart)
            {
                // The server's limit replaces the default 180 and is the value FixedUpdate
                // compares last_time against.
                total = pdata.matchEndTime;
                update_on = true;
                start_on = true;
                last_time = 0;
                // Relies on ButtonStart having already found time1 and set m_str1.
                UpdateTime(time1, pdata.matchEndTime, m_str1);
            }
        }
        else
        {

        }
    }
    /// <summary>
    /// The timer runs in FixedUpdate, where Time.deltaTime equals the fixed timestep, so the
    /// silhouette animation follows physics ticks.
    /// </summary>
    void FixedUpdate()
    {
        if (start_on == true)
        {
            startTime = Mathf.CeilToInt(Time.realtimeSinceStartup);
            start_on = false;
        }
        if (update_on == true)
        {
            start_on = false;
            // Whole seconds since the start. Both sides are rounded up, so the value moves in
            // steps of one second.
            last_time = Mathf.CeilToInt(Time.realtimeSinceStartup) - startTime;
            // Timeout. With total 180, the first tick that reaches 181 caps the display at 03:00,
            // stops the search through MarryDont and restores the start button.
            if (last_time > total)
            {
                last_time = total;
                MarryDont();
                GameObjShow(But_sbo, false);
                GameObjShow(But_start, true);
                GameObjShow(Mater_time, false);
            }
            UpdateTime(time2, (int)last_time, m_str2);

            image_time += Time.deltaTime;
            // The frame advances about three times per second and wraps from 3 back to 0.
            if (image_time >= 0.33333334f)
            {
                ++image_num;
                image_time = 0;
                if (image_num > 3)
                {
                    image_num = 0;
                }
            }
            ShowRightBlackImg();
        }
    }
    /// <summary>
    /// Formats seconds as mm:ss behind the prefix. Example: 125 gives "02:05"; 6000 or more gives
    /// three minute digits.
    /// </summary>
    private void UpdateTime(UILabel time, int last_time, string m_str)
    {
        int minute = last_time / 60;
        int second = last_time % 60;

        if (minute < 10)
        {
            time.text = "0" + minute;
        }
        else
        {
            time.text = minute.ToString();
        }
        if (second < 10)
        {
            time.text = time.text + ":" + "0" + second;
        }
        else
        {
            time.text = time.text + ":" + second;
        }
        time.text = m_str + time.text;
    }

    //时时战报
    public void UpdateEnemyInfoList(GM_FightMatchResult pdata)
    {
        // Stops the timer first, so FixedUpdate no longer writes to time2.
        update_on = false;
        // A very fast match still shows at least 00:01 instead of 00:00.
        if (last_time < 2.0f)
        {
            time2.text = m_str2 + "00:01";
        }
        _isStart = false;
        // Sends RequestSend to the model before the result is checked, including when pdata is
        // null.
        MarryDont(); 
        if (pdata == null)
        {
            return;
        }
        if (pdata.result == 0)
        {
            InsearchRightObj();
            if (effVSStart != null)
            {
                effVSStart.gameObject.SetActive(true);
            }
            // Hides the silhouette before the opponent's details and model are filled in.
            Right_role.gameObject.SetActive(false);
            Right_level.text = InsertLocalize(pdata.topfightlevel.ToString(), 12, 11);
            Right_military.text = InsertLocalize((pdata.topfightwin + pdata.topfightloss).ToString(), 14, 12);

            Right_rolename.text = pdata.serverID + string.Empty + InitLocalize(15) + " " + pdata.targetname + "  " + InsertLocalize(Consult(pdata.topfightwin, pdata.topfightloss).ToString(), 13, 18) + "%";
            StartCoroutine(ShowEnemyModel(pdata.profession, pdata.fashionInfo));
            Label_LevelRight.gameObject.SetActive(false);
            Label_LevelRight.text = pdata.topfightlevel == 0 ? Localization.Localize("Kessen Tip TopRank") : (pdata.topfightlevel + Localization.Localize("Kessen Tip RankDes"));
            RightToplabel_2.text = pdata.serverID + " " + InitLocalize(15) + " " + pdata.serverName;
            // With no recorded matches the rate is written as 0 directly.
            if (pdata.topfightwin + pdata.topfightloss <= 0)
            {
                Right_winrate.text = InsertLocalize("0", 13, 11) + "%";
            }
            else
            {
                Right_winrate.text = InsertLocalize(Consult(pdata.topfightwin, pdata.topfightloss).ToString(), 13, 11) + "%";
            }

            // Hides the daily award panel once an opponent is shown.
            GameObjShow(dayAwardPanel,false);

            // Same rank grouping as in UpdateRoleInfo, applied to the opponent's level.
            int rankCompare = (int)((pdata.topfightlevel + 4) / 5);
            int rankCompareSub = 5 - (int)(((pdata.topfightlevel - 1) % 5));
            if (null != Label_RankRight)
            {
                Label_RankRight.text = Localization.Localize("DuelWar Rank" + (6 - rankCompare));
            }

            if (null != Label_RankLevelRight)
            {
                if (pdata.topfightlevel == 0)
                {
                    Label_RankLevelRight.text = pdata.topfightstar + string.Empty;
                }
                else 
                    Label_RankLevelRight.text = rankCompareSub + string.Empty;
            }
            

            if (pdata.topfightlevel == 0)
            {
                // The right-hand star-count label is not cached, so it is looked up here when
                // needed.
                Transform numRight = Right_info.transform.Find("RankInfo/Label_Num");
                UILabel labelNumRight = null != numRight ? numRight.GetComponent<UILabel>() : null;
                if (null != labelNumRight)
                {
                    labelNumRight.gameObject.SetActive(true);
                    labelNumRight.text = Localization.Localize("Kessen Tip CurStarNum For topLevel") + pdata.topfightstar;
                }
            }
            else if (null != templeteStarR)
            {
                float temploteScale = templeteStarR.localScale.y;
                float posX = templeteStarR.localPosition.x;
                float posY = templeteStarR.localPosition.y;

                for (int i = 0; i < pdata.topfightstarMax; i++)
                {
                    GameObject gai = Object.Instantiate(templeteStarR.gameObject) as GameObject;
                    gai.transform.parent = templeteStarR.parent;
                    UISprite sprit = gai.GetComponent<UISprite>();
                    if (null != sprit)
                    {
                        sprit.spriteName = i < pdata.topfightstar ? ownStar : nullStar;
                        sprit.MakePixelPerfect();
                    }

                    gai.SetActive(true);
                    gai.transform.localPosition = new Vector3(posX, posY - (i) * (temploteScale + 2), templeteStarR.localPosition.z);
                }
            }
            
            // PropressBar has an empty body. OnceMarryGame runs 60 seconds later, posts a message
            // and then resets the opponent side.
            Invoke("PropressBar", 2f);
            Invoke("OnceMarryGame", 60f);
            return;
        }
        else
        {
            // On failure, shows message 2 and the idle prompt, then restores the start button in
            // every case.
            if (last_time <= total)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(2));
                GameObjShow(Label_Obj, true);
            }
            GameObjShow(But_sbo, false);
            GameObjShow(But_start, true);
            GameObjShow(Mater_time, false);
        }
    }
    private void PropressBar()
    {
    }
    //强行终止
    private void MarryDont()
    {
        if (null != model)
        {
            model.notifyfunction("RequestSend", null);
        }
        update_on = false;
    }



    /// <summary>
    /// Plays the click sound for any button, then dispatches on the clicked object's name; unknown
    /// names only play the sound.
    /// </summary>
    public void ButtonOnClick(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        switch (obj.name)
        {
            case "Start_Button":
                ButtonStart();
                break;

            case "Sbolish_Button":
                ButtonSbolish();
                break;

            case "Button_Buy":
                if (null != model)
                {
                    model.notifyfunction("BuyRequestMarryPVPinfo", null);
                }
                break;
            case "rankbtn":
                if (null != model)
                {
                    model.notifyfunction("requestRankList", null);
                }
                // The rank list is shown right after the request is sent, without waiting for a
                // reply.
                Transform tranRankList =transform.Find("Camera/Anchor/Center Panel/rankList");
                tranRankList.gameObject.SetActive(true);
                break;
            case "desbtn":
                if(null != model)
                {
                    model.notifyfunction("OpenDuelHelpPanel",null);
                }
                break;
        }
    }


    //开始匹配对手
    private void ButtonStart()
    {
        // Resets the elapsed time and asks FixedUpdate to capture a fresh startTime.
        last_time = 0;
        update_on = true;
        start_on = true;
        Transform tran = Center_panel.transform.Find("Mater_time");
        if (tran != null)
        {
            Mater_time = tran;
        }
        // Mater_time is dereferenced here, so the Mater_time path must exist.
        tran = Mater_time.transform.Find("Label_now");
        if (tran != null)
        {
            m_nowpip = tran.GetComponent<UILabel>();
            m_nowpip.text = InitLocalize(7);
        }
        tran = Center_panel.transform.Find("Mater_time/Label_Time1");
        if (tran != null)
        {
            time1 = tran.GetComponent<UILabel>();
        }
        tran = Center_panel.transform.Find("Mater_time/Label_Time2");
        if (tran != null)
        {
            time2 = tran.GetComponent<UILabel>();
        }
        m_str1 = Localization.Localize("topfight result 9");
        m_str2 = Localization.Localize("topfight result 8");
        time2.text = m_str2 + "00:00";
        if (null != model)
        {            
            // The search request goes out only after the timer labels are ready for the replies.
            model.notifyfunction("RequestMarryPVPinfo", null);
        }
        GameObjShow(But_start, false);
        GameObjShow(But_sbo, true);

        // Starting a search completes the duel guide if it was showing.
        GuideFinish();
    }


    /// <summary>
    /// Cancel: stops the search and returns the panel to its idle layout.
    /// </summary>
    private void ButtonSbolish()
    {
        MarryDont();
        GameObjShow(But_sbo, false);
        GameObjShow(But_start, true);
        GameObjShow(Mater_time, false);
        GameObjShow(Label_Obj, true);
    }


    /// <summary>
    /// Result 0 shows success and the battle button, 1 shows message 0, and 3 hides the button and
    /// shows the "player_over" label. Any other value changes nothing.
    /// </summary>
    private void BuyReturnInfo(GM_BuyTopFightTimeRet pdata)
    {
        if (pdata.result == 0)
        {        
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(4));
            GameObjShow(Button_military, true);
        }
        else if (pdata.result == 1)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(0));
        }
        else if (pdata.result == 3)
        {
            GameObjShow(Button_military, false);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(3));
            Transform obj = Label_Obj.transform.Find("Label_1/player_over");
            if (obj != null)
            {
                GameObjShow(obj, true);
            }
            // obj is the "player_over" transform looked up above.
            Transform tran = obj.transform.Find("Label");
            UILabel tem = null;
            if (tran != null)
            {
                tem = tran.GetComponent<UILabel>();
                tem.text = InitLocalize(11);
            }
        }
    }


    /// <summary>
    /// Toggles an object's active state and does nothing for null, so it is used with widgets that
    /// may not have been found.
    /// </summary>
    private void GameObjShow(Transform m_obj, bool result)
    {
        if (m_obj != null)
        {
            m_obj.gameObject.SetActive(result);
        }
    }
    //一次匹配游戏结束
    private void OnceMarryGame()
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(16));
        Invoke("PipOnceMarry", 1.0f);
    }


    private void PipOnceMarry()
    {
        // Puts the opponent placeholders back and offers the return button.
        Init();
        GameObjShow(But_Reture, true);
    }

    /// <summary>
    /// Stops any pending search on the model before closing the enclosing GTWindow.
    /// </summary>
    private void CloseWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        if (null != model)
        {
            model.notifyfunction("RequestSend", null);
        }
        GTWindow gt = NGUITools.FindInParents<GTWindow>(gameObject);
        if (null != gt)
        {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
            ZalveFen.GTWindowManager.CloseWindow(ref gt);
        }
    }
    /// <summary>
    /// Looks up the localized text stored under "topfight result " followed by the number.
    /// </summary>
    private string InitLocalize(int num)
    {
        return Localization.Localize("topfight result " + num);
    }
    /// <summary>
    /// Inserts the value after the first m_insert characters of the localized text. Example: index
    /// 11 puts "??" right after the 11th character.
    /// </summary>
    private string InsertLocalize(string m_str, int num, int m_insert)
    {
        string str = Localization.Localize("topfight result " + num);
        str = str.Insert(m_insert, m_str);
        return str;
    }


    private void GuidePlayer()
    {
        Transform tran = transform.Find("Camera/Anchor/Center Panel/TopfightControl/Button_military/Button/GuidePoint");
        // The guide shows only when its flag for NG_Duel is set; the result is kept in hasguide
        // for GuideFinish.
        hasguide = Guide_Model.guide_num[(int)NewGuidelines.NG_Duel];
        if (hasguide == true)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Duel, tran, Vector3.zero);
        }
    }


    /// <summary>
    /// Runs its body at most once, because it clears hasguide after closing the guide and reporting
    /// it finished.
    /// </summary>
    private void GuideFinish()
    {
        if (hasguide == true)
        {
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Duel);
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Duel);
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
            hasguide = false;
        }
    }


    //可领取复活卡时间
    private void updateAwardTime()
    {
        if (m_remaindAwardTime > 0)
        {
            m_remaindAwardTime--;
        }
        // Cancels the repeating call once the count reaches zero; the final tick still writes
        // "00:00:00".
        if (m_remaindAwardTime == 0 && IsInvoking("updateAwardTime"))
        {
            CancelInvoke("updateAwardTime");
        }
        int second = m_remaindAwardTime;


        int hours = (second) / 3600;
        string strTime = string.Empty;
        if (hours < 10)
        {
            strTime = "0" + hours + ":";
        }
        else
        {
            strTime = hours + ":";
        }

        int minutes = (second % 3600) / 60;
        if (minutes < 10)
        {
            strTime += "0" + minutes + ":";
        }
        else
        {
            strTime += minutes + ":";
        }

        int sec = ((second % 3600) % 60);
        if (sec < 10)
        {
            strTime += "0" + sec;
        }
        else
        {
            strTime += sec;
        }


        deathTime.text = strTime;
    }
    private void Click_DuelUI()
    {
    }

    private void Click_RankInfo()
    {
    }

    private void Click_DuelRuel()
    {
    }

    private void Click_HelpUI()
    {
    }


    /// <summary>
    /// Each of the four methods shows the opponent model with profession 0 to 3 and four zero
    /// fashion entries.
    /// </summary>
    private void clickSHow1()
    {
        List<int> fashion = new List<int> { 0, 0, 0, 0 };
        StartCoroutine(ShowEnemyModel(0,fashion));
    }
    private void clickSHow2()
    {
        List<int> fashion = new List<int> { 0, 0, 0, 0 };

        StartCoroutine(ShowEnemyModel(1, fashion));
    }
    private void clickSHow3()
    {
        List<int> fashion = new List<int> { 0, 0, 0, 0 };

        StartCoroutine(ShowEnemyModel(2, fashion));
    }
    private void clickSHow4()
    {
        List<int> fashion = new List<int> { 0, 0, 0, 0 };

        StartCoroutine(ShowEnemyModel(3, fashion));
    }

    /// <summary>
    /// Opens the duel help page at the GrandsonWindow layer after the click sound.
    /// </summary>
    private void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Top_of_duel_system, GTWindow.WindowLayer.GrandsonWindow);
    }
    /// <summary>
    /// Item object looked up in SetTexture and kept after the call.
    /// </summary>
    private Type_Object curTypeObj = null;

    private static Dictionary<string, int> tm;
    
    
  
   

    /// <summary>
    /// Applies the icon of the item with this fixed id to the given texture; a null texture is
    /// skipped.
    /// </summary>
    private void SetTexture(UITexture texture)
    {
        if (texture == null) { return; }
        curTypeObj = Local_Type_Object.getInstance().GetObj(1306530011U);
        UI_Smithy_Common.SetTexture(curTypeObj, texture);
    }

    /// <summary>
    /// Both handlers open the goods dialog for the same item id as SetTexture, with a count of 1.
    /// </summary>
    private void ClickDeathItem()
    {
        UtilityDialogFactory.ShowGoodsDialog(1306530011U, 1, null, false);
    }

    private void OpenItemShow()
    {
        UtilityDialogFactory.ShowGoodsDialog(1306530011U, 1, null, false);
    }

    /// <summary>
    /// Binds each 3D model display to its UITexture under personMoel; a missing model, path or
    /// component skips only that side.
    /// </summary>
    private void InitTextureSet()
    {
        if (Myplayer_model != null)
        {
            Transform tran = transform.Find("Camera/Anchor/Center Panel/TopfightControl/personMoel/ImgSelf");

            if (tran != null)
            {
                UITexture text = tran.GetComponent<UITexture>();
                if (text != null)
                {
                    StartCoroutine(Myplayer_model.setTexture(text));
                }
            }
        }
        if (Otherplayer_model != null)
        {
            Transform tran = transform.Find("Camera/Anchor/Center Panel/TopfightControl/personMoel/ImgEnemy");
            if (tran != null)
            {
                UITexture text = tran.GetComponent<UITexture>();
                if (text != null)
                {
                    StartCoroutine(Otherplayer_model.setTexture(text));
                }
            }
        }

    }

    /// <summary>
    /// 显示人物的3D头像
    /// </summary>
    private void CreateRoleModel(Create3DModelToShow target, int profession, List<int> fashionlist, int weaponid)
    {

        // The initial value is replaced by the cast below before use.
        Profession pro = Profession.P_ARCHER;
        if (target == null)
        {
            return;
        }
        try
        {
            pro = (Profession)profession;
        }
        catch
        {
            return;
        }

        // A null or empty list keeps whatever fashion list the target already has.
        if (fashionlist != null && fashionlist.Count != 0)
        {
            target.SetFashionList = fashionlist;
        }


        // Model loading continues as a coroutine, while the camera's field of view is set right
        // away.
        StartCoroutine(target.ChangeModel(pro, true));
        Camera cam = target.GetCamera;
        if (cam != null)
        {
            cam.fieldOfView = 45;
        }

    }
}
