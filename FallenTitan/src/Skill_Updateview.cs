/*
 * Drives the skill panel: it lists the player's main skills, shows the passive skills branching
 * from the selected one, and upgrades or resets skills through the skill model. Start builds the
 * data containers and an off-screen camera that renders a role model into a square texture,
 * registers this object for model callbacks, sets up guide state, and then shows the main skill
 * list. Showing the list selects the menu-position-0 skill, which fills the left panel, the
 * description panels and the passive slots. Clicks and model callbacks refresh the same labels and
 * slots in place. OnDestroy unregisters the callbacks, destroys the off-screen objects and
 * releases the texture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PBMessage;
using FallenTitan;
using UnityEngine;
using ZalveFen;

public class Skill_Updateview : MonoBehaviour {

    //技能面板资源加载路径
    private string m_path_gold = "silver_coin";
    /// <summary>
    /// Label paths under this panel; ShowPlayerCurrencyInfo writes the gold amount to the first and
    /// the diamond amount to the second.
    /// </summary>
    private string m_path_money = "gold_coin";
    private string m_path_skillpoint = "skill_point";
    /// <summary>
    /// Path of the child dialog that shows the role preview; OpenCloseSkillInfoDialog toggles it.
    /// </summary>
    private string m_path_skilldialog = "SkillAnimationShow";

    /// <summary>
    /// Main skills keyed by skill id, refilled from PlayerSkillManager each time ShowMainSkillInfo
    /// runs.
    /// </summary>
    private Dictionary<int,SkillInfo> m_mainskilldic;
    /// <summary>
    /// Outer key is a main skill id and the inner dictionary holds that skill's passive skills
    /// keyed by their own ids; ShowExtraSkillInfo reloads it each time.
    /// </summary>
    private Dictionary<int, Dictionary<int, SkillInfo>> m_extraskilldic;

    /// <summary>
    /// Objects tracked for immediate destruction by ClearExtraSkillItems and ClearMainSkillItems.
    /// </summary>
    private List<GameObject> m_extraskillobj ;
    private List<GameObject> m_mainskillobj;

    /// <summary>
    /// Cached on first lookup and looked up again in OpenCloseSkillInfoDialog while still null.
    /// </summary>
    private Transform m_skillinfodialog;

    /// <summary>
    /// Set together with m_current_chooseid when a main skill is selected; zero means none is
    /// selected yet, which disables Btn_viewmainskill.
    /// </summary>
    private int m_current_mainskill ;             //menu当前显示的技能id
    /// <summary>
    /// Unlike m_current_mainskill, this also changes when a passive skill or the large main icon is
    /// clicked; PlayCurrentAnimaiton passes both ids.
    /// </summary>
    private int m_current_chooseid;                  //技能点击的技能id

    /// <summary>
    /// Stays null until CreatePlayerCallback runs, so every animation method checks it first.
    /// </summary>
    private Character m_mycharacter;            //需要显示的角色实体
    /// <summary>
    /// Both roleparent and showskillparent end up pointing at the same off-screen root built in
    /// CreateRenderTextrue.
    /// </summary>
    private Transform roleparent;           //角色父节点
    private Transform showskillparent;
    /// <summary>
    /// Rest position and rotation of the role under roleparent; PlayerSkillPlaySet puts the role
    /// back at m_rolepos after each skill animation.
    /// </summary>
    private Vector3 m_rolepos = Vector3.zero;      //角色的锚点
    private Vector3 m_rolerot = Vector3.zero;      //角色的锚点
    private Camera m_effectCamera;
    private Transform m_effectclone;            //主动技能显示效果根节点
    private Transform passive_effectclone;      //被动技能显示效果跟节点

    /// <summary>
    /// Item type id counted in the consumable bag by HaveForgetWater.
    /// </summary>
    private uint typeid=1306530016;
    private RenderTexture m_rendertexture;
    /// <summary>
    /// Cached by BtnResetSkillOnclicked so OnClickedOk picks the same reset mode the message was
    /// chosen for.
    /// </summary>
    private bool f_water;

    /// <summary>
    /// Model of type New_skill; it carries the upgrade and reset requests and calls this object
    /// back by the method names registered in RegisterModelCallback.
    /// </summary>
    private BaseModel skillmodel; //skill 模型指针

    /// <summary>
    /// Per main skill id: where to place the role and how many seconds to wait before returning it
    /// to idle.
    /// </summary>
    private Dictionary<int, SkillAnimationPlay> m_skillplayinfo;            //技能播放相关

    //指导
    private int skillguideID;                       //需要指导的id
    private Transform GuideParent;                 
    /// <summary>
    /// Set by SkillIsNeedGuide and cleared by FinishSkillGuide; OnDestroy picks a different
    /// notification depending on it.
    /// </summary>
    private bool IsExistGuide;
    /// <summary>
    /// Guidepos1 is used while another main skill is selected and Guidepos2 once the guided skill
    /// itself is shown; both are computed in SkillIsNeedGuide.
    /// </summary>
    private Vector3 Guidepos1 = Vector3.zero;
    private Vector3 Guidepos2 = Vector3.zero;

    /// <summary>
    /// Skill id to the guide step attached to it; the same dictionary is handed to
    /// PlayerSkillManager.
    /// </summary>
    private Dictionary<int, NewGuidelines> AllGuide;

    //主技能描述字体颜色
    private string color1 = "[FF8C00]";
	// Use this for initialization
	void Start () {
        
        // Order matters: InitData creates AllGuide and the containers, SkillIsNeedGuide must set
        // skillguideID and IsExistGuide before ShowMainSkillInfo, because that call selects the
        // first main skill and ends in ShowGuide.
        InitData();

        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_SKILL);
        PlayerSkillManager.GetManager().GetUIOpenState = true;
        SkillIsNeedGuide();
        ShowMainSkillInfo();

	}

    /// <summary>
    /// 初始化显示数据
    /// </summary>
    void InitData()
    {
        // Every container is recreated here, so the panel starts empty each time it opens.
        m_skillplayinfo = new Dictionary<int, SkillAnimationPlay>();
        m_extraskillobj = new List<GameObject>();
        m_mainskillobj = new List<GameObject>();
        m_mainskilldic = new Dictionary<int, SkillInfo>();
        m_extraskilldic = new Dictionary<int, Dictionary<int, SkillInfo>>();
        AllGuide = new Dictionary<int, NewGuidelines>();
        // May be null here; ShowGuide and FinishSkillGuide look it up again before use.
        GuideParent = transform.Find("GuideParent");

        //赋值标题
        FTFunctionClass.ChangeLabeText(this.transform, "SkillAnimationShow/Title",Localization.Localize("skill_show_title"));
        FTFunctionClass.ChangeLabeText(this.transform.parent, "Panelbg/bk/title",Localization.Localize("skill_title"));
        // Registration happens before any data is shown, so upgrade, unlock, skill-point and
        // not-enough-gold callbacks reach this object from the start.
        RegisterModelCallback();
        m_skillinfodialog = this.transform.Find(m_path_skilldialog);

        // The off-screen root must exist before the role arrives; CreatePlayerCallback parents the
        // role under roleparent built here.
        CreateRenderTextrue();
        SetSkillPlayInfo();
        // The role load starts half a second later through Invoke, by method name, so renaming
        // LoadRoleModel silently stops the load.
        Invoke("LoadRoleModel",0.5f);
    }

    void LoadRoleModel()
    {
        // UiRole.getRole runs as a coroutine and hands the created character to
        // CreatePlayerCallback.
        StartCoroutine(UiRole.getRole(CreatePlayerCallback));
    }
    /// <summary>
    /// 创建技能特效render texture
    /// </summary>
    void CreateEffectRenderTexture()
    {
        // Looks three levels up the hierarchy for a sibling named effectCamera; nothing happens if
        // it or its Camera component is absent.
        Transform effectcamera = this.transform.parent.parent.parent.Find("effectCamera");
        if (effectcamera != null)
        {
            m_effectCamera = effectcamera.GetComponent<Camera>();
            if (m_effectCamera != null)
            {
                // A 150x150 temporary texture with a 24-bit depth buffer, assigned as the effect
                // camera's target.
                RenderTexture effectrnd = RenderTexture.GetTemporary(150, 150, 24, RenderTextureFormat.ARGB32);
                effectrnd.name = "CameraTexture";
                m_effectCamera.targetTexture = effectrnd;
            }
        }
    }
    /// <summary>
    /// 设置播放信息
    /// </summary>
    void SetSkillPlayInfo()
    {
        // Each entry: skill id, role position, role rotation, move speed, and seconds before
        // PlayerSkillPlaySet returns the role to idle. For example 11007 plays for 4.7 s, while
        // 12007 also moves the role 2 units along local z during playback.
        SkillplayInfoSet(13002, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(13004, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(13005, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(13006, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2.5f);
        SkillplayInfoSet(13007, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2.5f);

        SkillplayInfoSet(11002, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(11004, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(11005, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 1);
        SkillplayInfoSet(11006, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2.5f);
        SkillplayInfoSet(11007, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 4.7f);

        SkillplayInfoSet(12002, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(12004, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 4);
        SkillplayInfoSet(12005, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(12006, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(12007, new Vector3(0, 0, 2), new Vector3(0, 0, 0), 0, 4);

        SkillplayInfoSet(14002, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(14004, new Vector3(0, 0, 0), new Vector3(0, 0, 0), 0, 2);
        SkillplayInfoSet(14005, new Vector3(0, 0, 2), new Vector3(0, 0, 0), 0, 3);
        SkillplayInfoSet(14006, new Vector3(0, 0, 2), new Vector3(0, 0, 0), 0, 4);
        SkillplayInfoSet(14007, new Vector3(0, 0, 2), new Vector3(0, 0, 0), 0, 6);
    }

    /// <summary>
    /// 记录播放信息
    /// </summary>
    /// <param name="skillid"></param>
    /// <param name="rolepos"></param>
    /// <param name="rolerota"></param>
    /// <param name="movespeed"></param>
    void SkillplayInfoSet(int skillid,Vector3 rolepos,Vector3 rolerota,float movespeed,float playtime)
    {
           // Only rolepos and playtime are read back, by PlayerRoleAnimotion.
           SkillAnimationPlay m_play = new SkillAnimationPlay();
           m_play.rolepos = rolepos;
           m_play.rolerotation = rolerota;
           m_play.movespeed = movespeed;
           m_play.playtime = playtime;

           // The first registration of an id wins; a later call with the same id is ignored
           // instead of throwing from Dictionary.Add.
           if (!m_skillplayinfo.ContainsKey(skillid))
           {
             m_skillplayinfo.Add(skillid, m_play);
           }
    }
    /// <summary>
    /// 创建renderTextrue显示小人模型
    /// </summary>
    void CreateRenderTextrue()
    {
        // Root of the role preview, placed far from the origin at (10000, 10000, 10000); the
        // camera and later the role are its children, so they all move with it.
        GameObject skillparent = new GameObject("skillobj");
        skillparent.transform.localPosition = new Vector3(10000, 10000, 10000);
        skillparent.transform.localScale = Vector3.one;
        skillparent.transform.localEulerAngles = Vector3.zero;

        showskillparent = skillparent.transform;
        GameObject skillcamera = new GameObject();
        skillcamera.name = "RoleCamera";
        skillcamera.transform.parent = skillparent.transform;
        skillcamera.transform.localScale = Vector3.one;
        // Camera offset and angles are fixed relative to the root, where the role stands at
        // m_rolepos (the origin), so the preview framing depends on these numbers.
        skillcamera.transform.localPosition = new Vector3(2.1f, 3f, -2.4f);
        skillcamera.transform.localEulerAngles = new Vector3(17, 329, 0);

        // 512x512 with a 24-bit depth buffer; taken from the temporary pool and returned with
        // ReleaseTemporary in OnDestroy.
        m_rendertexture = RenderTexture.GetTemporary(512, 512, 24, RenderTextureFormat.ARGB32);
        m_rendertexture.name = "CameraTexture";

        Camera m_cam = skillcamera.AddComponent<Camera>();
        if (m_cam != null)
        {
            // Background colour given as 0-255 components divided by 255, with a nearly
            // transparent alpha of 5/255.
            m_cam.backgroundColor = new Color(11f / 255, 8f / 255, 18f / 255, 5f / 255);
            m_cam.targetTexture = m_rendertexture;
            m_cam.fieldOfView = 70;
            // Aspect 1 matches the square 512x512 target.
            m_cam.aspect = 1;
        }

        Transform skillbg = transform.Find("skillbg");
        if (skillbg != null)
        {
            // The panel's skillbg sprite is moved under the preview camera at 307 units in front
            // of it, far behind the role, so it shows as the preview's backdrop, and is then
            // switched on.
            skillbg.parent = skillcamera.transform;
            skillbg.localPosition = new Vector3(0, 0, 307);
            skillbg.localScale = new Vector3(505, 430, 1);
            skillbg.transform.localEulerAngles = new Vector3(0, 0, 0);
            UISprite m_sprite = skillbg.GetComponent<UISprite>();
            if (m_sprite != null)
            {
                m_sprite.MakePixelPerfect();
            }
            skillbg.gameObject.SetActive(true);
        }

        Transform Role_texture = transform.Find("SkillAnimationShow/Role_texture");
        if (Role_texture != null)
        {
            UITexture m_texture = Role_texture.GetComponent<UITexture>();
            if (m_texture != null)
            {
                // The UI texture shows whatever the preview camera renders.
                m_texture.mainTexture = m_cam.targetTexture;
            }
        }
        roleparent = skillparent.transform;

    }

    /// <summary>
    /// 注册模型回调函数
    /// </summary>
    void RegisterModelCallback()
    {
       // If the model is missing, no callbacks are registered and the upgrade and reset buttons
       // cannot send requests.
       skillmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
       if (skillmodel != null)
       {
           // The strings must match the method names below exactly, because they are passed as
           // names, not delegates.
           skillmodel.RegisterViewObject("UpdateShowSomeoneSkillState", this.gameObject);             //技能升级成功
           skillmodel.RegisterViewObject("UpdateShowSomeoneSkillLockState", this.gameObject);            //技能解锁
           skillmodel.RegisterViewObject("UpdateLeaveSkillPoint", this.gameObject);                     //当前技能点
           skillmodel.RegisterViewObject("OpenGoldNotEnoughDialog", this.gameObject);  //钱不够  显示弹框
       }
    }

    /// <summary>
    /// 钱不够 推荐购买
    /// </summary>
    void OpenGoldNotEnoughDialog()
    {
        // Needs an enclosing GTWindow and a current scene; without either the quick-buy gold
        // dialog is not opened.
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (window == null)
        {
            return;
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();

        if (scene == null)
        {
            return;
        }

        GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, window);
    }

    /// <summary>
    /// 提示引导……
    /// </summary>
    void SkillIsNeedGuide()
    {
        // Guide steps are considered only when the system returned for 10 reports is_open.
        UnLockSystem m_unlock = Guide_Model.m_unLock.GetNowTypeSystem(10);
        Boolean m_isunlock = m_unlock.is_open;
        
        skillguideID = 0;

        float posxstart = -650;      //起始偏移
        float offsetwith = 160;      //起始偏移之后的每两个技能的偏移距离
        int guidestep = 0;
        // The first guide flag that is set wins, in the order first, first-upgrade, second, third,
        // fourth; each maps to a menu position 0 to 3 whose skill id becomes skillguideID.
        if (m_isunlock)
        {
            if (Guide_Model.guide_num[(int)NewGuidelines.NG_SkillFirst])
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(0);
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillFirst);
                }
                IsExistGuide = true;
                guidestep = 0;
            }
            else if (Guide_Model.guide_num[(int)NewGuidelines.NG_SkillFirstUpGrade])
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(0);
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillFirstUpGrade);
                }
                IsExistGuide = true;
                guidestep = 0;
			}
			else if (Guide_Model.guide_num[(int)NewGuidelines.NG_SkillSecond])
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(1);
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillSecond);
                }
                IsExistGuide = true;
                guidestep = 1;
            }
            else if (Guide_Model.guide_num[(int)NewGuidelines.NG_SkillThird])
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(2);
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillThird);
                }
                IsExistGuide = true;
                guidestep = 2;
            }
            else if (Guide_Model.guide_num[(int)NewGuidelines.NG_SkillFour])
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(3);
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillFour);
                }
                IsExistGuide = true;
                guidestep = 3;
            }
            // Guidepos1 steps 160 units per menu position from -650: position 0 gives x = -650,
            // position 2 gives -650 + 320 = -330. Both points are computed even when no flag
            // matched, with guidestep 0.
            Guidepos1 = new Vector3(posxstart + offsetwith * guidestep, 220, 0);
            Guidepos2 = new Vector3(-630, -140, 0);
            // The manager keeps the same guide dictionary and clears its list in OnDestroy.
            PlayerSkillManager.GetManager().AllGuide = AllGuide;           
        }
    }
    
    /// <summary>
    /// 引导技能升级
    /// </summary>
    void ShowGuide(int skillid)
    {
        // Called at the end of ShowExtraSkillInfo, so it runs on every main skill selection while
        // a guide is pending.
        if (!IsExistGuide)
        {
            return;
        }
        if(GuideParent == null)
        {
            GuideParent = transform.Find("GuideParent");
        }
        if(GuideParent == null)
        {
            return;
        }
        if (AllGuide != null)
        {
            NewGuidelines m_guide_id;
            bool b_is_exist_skill_id = AllGuide.TryGetValue(skillguideID, out m_guide_id);
            if (b_is_exist_skill_id)
            {   
                // While a different main skill is selected the guide is shown at Guidepos1; once
                // the guided skill itself is selected it moves to Guidepos2.
                if (skillguideID != skillid )
                {
                    GuideManage.GetInterface().ShowGuide(m_guide_id, GuideParent, Guidepos1);
                }
                else
                {
                    GuideManage.GetInterface().ShowGuide(m_guide_id, GuideParent, Guidepos2);
                }
            }
        }
    }

    /// <summary>
    /// 执行完一个引导，走下一个
    /// </summary>
    /// <param name="skillid"></param>
    void FinishSkillGuide(int skillid)
    {
        // Runs after every upgrade result; only an id present in AllGuide ends a step.
        if (AllGuide != null)
        {
            NewGuidelines m_guide_id;
            bool b_is_exist_skill_id = AllGuide.TryGetValue(skillid, out m_guide_id);

            if (b_is_exist_skill_id)
            {
                // The first guide step is not closed: it is shown again at a fixed position with
                // the extra flag true, while every other step is closed.
                if (m_guide_id == NewGuidelines.NG_SkillFirst)
                {
                    if (GuideParent == null)
                    {
                        GuideParent = transform.Find("GuideParent");
                    }
                    if (GuideParent != null)
                    {
                        GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_SkillFirst, GuideParent, new Vector3(190, 285, 0),true);
                    }
                    
                }
                else
                {
                    GuideManage.GetInterface().CloseGuide(m_guide_id);
                }
                // Clearing this makes later ShowGuide calls return early and changes which
                // notification OnDestroy sends.
                IsExistGuide = false;
            }
        }
    }
    /// <summary>
    /// 初始化技能详细信息面板的偏移为0
    /// </summary>
    void ResetDragpanel()
    {
        // Removes any SpringPanel first so a running spring does not move the panel after
        // ResetPosition puts it back at zero offset.
        Transform panel = transform.Find("ShowSkillInfoDedail");
        if (panel != null)
        {
            SpringPanel m_panel = panel.GetComponent<SpringPanel>();
            if (m_panel != null)
            {
                Destroy(m_panel);
            }
            UIDraggablePanel m_drag = panel.GetComponent<UIDraggablePanel>();
            if (m_drag != null)
            {
                m_drag.ResetPosition();
            }
        }
    }
    /// <summary>
    /// 颜色判断……
    /// </summary>
    /// <param name="parent"> 钱庄的父节点 </param>
    /// <param name="path">钱庄的路径</param>
    /// <param name="skillid">id </param>
    void SetSkillMoneyColorState(Transform parent,string path,int skillid)
    {
        // Adds a SkillUpgradeNeedPoint component to the label at path if none exists and gives it
        // the skill id; the component is reused on later refreshes.
        if (parent == null)
        {
            return;
        }
        Transform m_current = parent.Find(path);
        if (m_current != null)
        {
            SkillUpgradeNeedPoint m_id = m_current.GetComponent<SkillUpgradeNeedPoint>();
            if (m_id == null)
            {
                m_id = m_current.gameObject.AddComponent<SkillUpgradeNeedPoint>();
            }
            m_id.SetSkillID(skillid);
        }
    }

    /// <summary>
    /// 主技能只能有6个……
    /// </summary>
    /// <param name="skillpos"></param>
    /// <returns></returns>
    int GetMenuPos(int skillpos)
    {
        // Negative positions wrap onto the end of a six-slot menu: -1 becomes 5 and -2 becomes 4.
        // Zero and positive values are returned unchanged; -3 is filtered out before this call.
        if (skillpos <= -1)
        {
            return skillpos + 6;
        }
        return skillpos;
    }


    /// <summary>
    /// 显示主技能信息
    /// </summary>
    void ShowMainSkillInfo()
    {
        // A null result leaves the menu empty and no skill selected.
        m_mainskilldic = PlayerSkillManager.GetManager().GetMainSkillInfo();
        if (m_mainskilldic == null)
        {
            return;
        }
        Transform cloneSkillsprite = this.transform.Find("MainSkillPanel/MainSkillParent/skillclone");
        if(cloneSkillsprite == null)
        {
            Helper.LogError("mainskill clone notfind!");
            return;
        }
        // Each shown main skill becomes a clone of the skillclone template named "skill" plus its
        // id; MainSkillIconOnclicked and UpdateShowSomeoneSkillLockState depend on that name.
        foreach (KeyValuePair<int, SkillInfo> kv in m_mainskilldic)
        {
            int pos = kv.Value.skillpos;

            // Skills at position -3 are not placed in the menu at all.
            if (pos == -3)
            {
                continue;
            }
            pos = GetMenuPos(pos);
            Transform m_tran = MathOperation.Clone(cloneSkillsprite, "skill" + kv.Key).transform;
            // Slots are 175 units apart along x: menu position 2 sits at x = 350.
            m_tran.localPosition = pos * 175 * Vector3.right;

            Helper.ChangeLabeText(m_tran, "skillname", kv.Value.skillname);
            // The skill at menu position 0 becomes the initial selection, which fills the passive
            // slots and the description and checks its checkbox.
            if (pos == 0)
            {
                m_current_mainskill = kv.Value.skillid;
                m_current_chooseid = kv.Value.skillid;
                ShowExtraSkillInfo(kv.Value.skillid);

                Transform target = m_tran.Find("Checkbox");
                if (target != null)
                {
                    UICheckbox m_checkbox = target.GetComponent<UICheckbox>();
                    if (m_checkbox != null)
                    {
                        m_checkbox.isChecked = true;
                    }
                }
            }
            Transform backgroundsprite = m_tran.Find("Checkbox/Background");
            if (backgroundsprite != null)
            {
                UISprite m_sprite = backgroundsprite.GetComponent<UISprite>();
                if (m_sprite != null)
                {
                    // Sprite depth equals the menu position, so slots further right draw on top
                    // where they overlap.
                    m_sprite.depth = pos;
                }
            }
        }
    }
    /// <summary>
    /// 解决由打开UI当前被动技能时候，由于被动技能太多，之后点击其他主技能没有显示被动技能却点亮了技能条上面
    /// </summary>
    void SetMainSkillCheckboxTrue()
    {
        // Re-checks the main skill checkbox in the passive panel whenever a main skill is set, so
        // a checkbox left on a passive slot does not stay highlighted.
        Transform m_checkbox = this.transform.Find("Passive Skills/Mainskill/Checkbox");
        if (m_checkbox != null)
        {
            UICheckbox m_checkboxState = m_checkbox.GetComponent<UICheckbox>();
            if(m_checkboxState != null)
            {
               m_checkboxState.isChecked = true;
            }
        }
    }
    /// <summary>
    /// 显示副技能信息
    /// </summary>
    /// <param name="mainskillid"></param>
    void ShowExtraSkillInfo(int mainskillid)
    {
        // Green links are cleared first and then relit only for active passives of the new main
        // skill.
        ClearAllSkillLineShow();
        SetMainSkillInfo(mainskillid);
        
        // The description and detail panels are filled before the passive lookup, so they still
        // update when the skill has no passive entry.
        ShowCurrentMainSkillDescribe(mainskillid);
        ShowSkillDedailInfo(mainskillid);

        m_extraskilldic = PlayerSkillManager.GetManager().GetExtraSkillInfo();
        if (m_extraskilldic == null)
        {
            return;
        }
        Dictionary<int, SkillInfo> m_dic;
        bool m_bret = m_extraskilldic.TryGetValue(mainskillid, out m_dic);
        if (!m_bret)
        {
            return;
        }

        // Passive slots are numbered from 1 and assigned in the dictionary's enumeration order; a
        // missing slot object is skipped but still uses up its number.
        int m_pos = 1;
        Transform parentpassiveskill = this.transform.Find("Passive Skills/PassiveSkillParent");
        if (parentpassiveskill == null)
        {
            Helper.LogError("mainskill clone notfind!");
            return;
        }
        foreach (KeyValuePair<int, SkillInfo> kv1 in m_dic)
        {
            Transform clonepassiveskill = parentpassiveskill.Find(("skill" + m_pos.ToString()));
            if (clonepassiveskill != null)
            {  
                SetPassiveSkillInfo(clonepassiveskill, kv1.Value);
                if (kv1.Value.isactive)
                {
                    // The slot number also chooses which green link segments light up.
                    SetSkillLineShow(m_pos);
                }
            }
            ++m_pos;
        }
        ShowGuide(mainskillid);
    }

    /// <summary>
    /// 显示技能升级
    /// </summary>
    /// <param name="skillinfo"></param>
    void UpdateShowSomeoneSkillState(GM_SkillUpgradeResult skillinfo)
    {
        // Model callback for an upgrade result; the skill info is read back from
        // PlayerSkillManager, which is expected to hold the new level already.
        int m_skillid = skillinfo.skillid;
        SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(m_skillid);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10013.mp3"));
        int mainskillid = PlayerSkillManager.GetManager().GetMainSkillIDByskillid(m_skillid);
        if (mainskillid == 0)
        {
            mainskillid = m_current_mainskill;
        }
        string upgradetips = string.Empty;
        // A main skill upgrade refreshes the left panel and descriptions, plays the main effect
        // and refreshes every passive the server reports as unlocked by it.
        if (PlayerSkillManager.GetManager().IsMainSkill(m_skillid))
        {
            ShowCurrentMainSkillDescribe(m_skillid);
            ShowSkillDedailInfo(m_skillid);
            SetMainSkillInfo(skillinfo.skillid);
            StartPlayMainSkillActiveEffect();
            for (int i = 0; i < skillinfo.unlockskillid.Count; ++i)
            {
                UpdatePassiveSkillLockState(skillinfo.unlockskillid[i]);
            }
            // Level 1 or below shows the first tip text, so learning a skill and upgrading it
            // further show different messages.
            if (m_skill.curent_level <= 1)
            {
                upgradetips = "( " + m_skill.skillname + " )" + Localization.Localize("skill_upgrade 0");
            }
            else
            {
                upgradetips = "( " + m_skill.skillname + " )" + Localization.Localize("skill_upgrade 1");
            }
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero ,upgradetips);
        }
        else
        {
            upgradetips = "( " + m_skill.skillname + " )" + Localization.Localize("skill_upgrade 0");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, upgradetips);
            // A passive upgrade is matched to its slot by the id stored in each slot's
            // Checkbox/skillid label, checking slots 1 to 4.
            for (int i = 1; i <= 4; ++i)
            {
                Transform current = this.transform.Find("Passive Skills/PassiveSkillParent/skill" + i.ToString());
                if (current != null)
                {
                   int m_temp = GetskillidInLabel(current, "Checkbox/skillid");
                   if (m_skillid == m_temp)
                   {
                       SetPassiveSkillInfo(current, m_skill);
                       if (m_skill.isactive)
                       {
                           SetSkillLineShow(i);
                       }
                       StartPlayPassiveSkillActiveEffect(current);
                   }
                }
            }
        }

        // Both run for either kind of skill, and FinishSkillGuide goes last so the guide step ends
        // only after the display is updated.
        PlayerSkillManager.GetManager().NotifySkillUpGrade();
        FinishSkillGuide(m_skillid);
    }
    /// <summary>
    /// 被动技能小盘
    /// </summary>
    /// <param name="p_skillid"></param>
    void UpdatePassiveSkillLockState(int p_skillid)
    {
        // Refreshes only the slot whose stored id matches; an unknown id does nothing.
        SkillInfo currentskill = PlayerSkillManager.GetManager().GetSkillInfoByID(p_skillid);
        if (currentskill == null)
        {
            return;
        }

        for (int i = 1; i <= 4; ++i)
        {
            Transform current = this.transform.Find("Passive Skills/PassiveSkillParent/skill" + i.ToString());
            if (current != null)
            {
                int m_temp = GetskillidInLabel(current, "Checkbox/skillid");
                if (p_skillid == m_temp)
                {
                    SetPassiveSkillInfo(current, currentskill);
                }
            }
        }
    }
    /// <summary>
    /// 获取label里的技能id..
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="path"></param>
    /// <returns></returns>
    int GetskillidInLabel(Transform parent,string path)
    {
        // Returns 0 when the parent, the label, or a parsable number is missing; callers treat 0
        // as "no skill".
        int m_id = 0;
        if (parent != null)
        {
            Transform current = parent.Find(path);
            if (current != null)
            {
                UILabel lbl_skillid = current.GetComponent<UILabel>();
                if (lbl_skillid != null)
                {
                    int.TryParse(lbl_skillid.text, out m_id);
                }
            }
        }
        return m_id;
    }

    /// <summary>
    /// 显示技能解锁
    /// </summary>
    /// <param name="skillinfo"></param>
   void UpdateShowSomeoneSkillLockState(GM_Skill skillinfo)
   {
       // Model callback for an unlock change; main skill clones are found by the name "skill" plus
       // the id given them in ShowMainSkillInfo.
       int m_skillid = skillinfo.skillid;
       SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(m_skillid);
        //是主技能
       Transform current = this.transform.Find("MainSkillPanel/MainSkillParent/skill" + m_skillid.ToString());
       if (current != null)
       {
           Transform m_isunclock = current.Find("IsUnlock");
           if (m_isunclock != null)
           {
               // IsUnlock acts as a lock overlay: hidden when isunlock is 1, shown for any other
               // value.
               if (m_skill.isunlock == 1)
               {
                   m_isunclock.gameObject.SetActive(false);
               }
               else
               {
                   m_isunclock.gameObject.SetActive(true);
               }
           }
           // After a main skill match the passive lookup is skipped.
           return;
       }
        //副技能
       Transform current1 = this.transform.Find("Passive Skills/PassiveSkillParent/skill" + m_skillid.ToString());
       if (current1 != null)
       {
           Transform m_isunclock = current1.Find("IsUnlock");
           if (m_isunclock != null)
           {
               if (m_skill.isunlock == 1)
               {
                   m_isunclock.gameObject.SetActive(false);
               }
               else
               {
                   m_isunclock.gameObject.SetActive(true);
               }
           }
       }
   }
    /// <summary>
    /// enabled特效
    /// </summary>
   void StartPlayMainSkillActiveEffect()
   {
       // The hidden template is looked up once and cached; each call clones it under the same
       // parent at the template's position and switches the clone on.
       if (m_effectclone == null)
       {
           m_effectclone = this.transform.Find("MainSkillPanel/effectclone");
       }
       if (m_effectclone != null)
       {
           GameObject m_effect_clone = UnityEngine.Object.Instantiate(m_effectclone.gameObject) as GameObject;
           m_effect_clone.transform.parent = m_effectclone.parent;
           m_effect_clone.transform.localPosition = m_effectclone.localPosition;
           m_effect_clone.transform.localScale = Vector3.one;
           m_effect_clone.SetActive(true);
       }
   }
    /// <summary>
    /// 被动技能enable特效
    /// </summary>
   void StartPlayPassiveSkillActiveEffect(Transform parent)
   {
       if (parent == null)
       {
           return;
       }
       if (passive_effectclone == null)
       {
           passive_effectclone = this.transform.Find("Passive Skills/effectclone");
       }
       if (passive_effectclone != null)
       {
           // Same cloning as the main effect, but the clone takes the local position of the given
           // passive slot.
           GameObject m_effect_clone = UnityEngine.Object.Instantiate(passive_effectclone.gameObject) as GameObject;
           m_effect_clone.transform.parent = passive_effectclone.parent;
           m_effect_clone.transform.localPosition = parent.localPosition;
           m_effect_clone.transform.localScale = Vector3.one;
           m_effect_clone.SetActive(true);
       }
   }
    /// <summary>
    /// 显示当前技能点提升点
    /// </summary>
   void UpdateLeaveSkillPoint()
   {
       // Model callback; logs an error when the skill point label cannot be found.
       int m_point = PlayerSkillManager.GetManager().GetSkillPoint;
       if (!FindTextInput(m_path_skillpoint, m_point.ToString()))
       {
           Helper.LogError("update skillpoint failed");
       }
   }

    //以下为外围调用函数
   void SkillShowActive(Transform tran, int skillid, int cost)
   {
       if (tran == null)
       {
           return;
       }
       // Loads the icon texture from the pak as "icon/" plus the id plus ".png", clears the
       // material and uses the plain unlit shader.
       Transform m_icontran = tran.Find("skillicon");
       if (m_icontran != null)
       {
           UITexture m_tex = m_icontran.GetComponent<UITexture>();
           if (m_tex != null)
           {
               m_tex.material = null;
               //加载图片
               string m_path = "icon/" + skillid.ToString() + ".png";
               m_tex.mainTexture = PakFileManager.getInstance().getTextureFromPak(m_path);
               m_tex.shader = Shader.Find("Unlit/Transparent Colored");
           }
       }
       FTFunctionClass.ChangeSpriteColor(tran, "Btn_learnskill/icon",false);
       FTFunctionClass.ChangeSpriteColor(tran, "Btn_learnskill/Background",false);
       SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(skillid);
       if (m_skill != null)
       {
           // The cost label is written only when the skill is known to the manager.
           FTFunctionClass.ChangeLabeText(tran, "count", cost);
       }
       FTFunctionClass.ChangeSprite(tran, "Btn_learnskill/icon", "jineng-jihuozi");
   }

    /// <summary>
    ///清除掉所有被动技能显示精灵
    /// </summary>
   void ClearExtraSkillItems()
   {
       // Empty lists return at once; otherwise each object is destroyed immediately and the list
       // emptied.
       if (m_extraskillobj.Count == 0)
       {
           return;
       }
       for (int i = 0; i < m_extraskillobj.Count; ++i)
       {
           DestroyImmediate(m_extraskillobj[i]);
       }
       m_extraskillobj.Clear();
   }

    /// <summary>
    /// 清除掉所有主动技能条显示精灵
    /// </summary>
   void ClearMainSkillItems()
   {
       if (m_mainskillobj.Count == 0)
       {
           return;
       }
       for (int i = 0; i < m_mainskillobj.Count; ++i)
       {
           DestroyImmediate(m_mainskillobj[i]);
       }
       m_mainskillobj.Clear();
   }

    /// <summary>
    ///设置 被动技能 技能信息  Nglendatalevel:根据要求条件，括号里面的值
    /// </summary>
    void SetPassiveSkillInfo(Transform m_tran, SkillInfo m_info)
    {
        if (m_tran == null)
        {
            return;
        }

        // The unlock-requirement tip is built only while the current main skill is known; it is
        // the localized prefix, the needed level, then the localized suffix.
        SkillInfo m_mskill = PlayerSkillManager.GetManager().GetSkillInfoByID(m_current_mainskill);
        if(m_mskill != null)
        {
            //技能还未解锁状态
            String m_lock_upcondition = Localization.Localize("skill_tips 0");
            m_lock_upcondition = m_lock_upcondition + m_info.need_level.ToString() + Localization.Localize("skill_tips 1");
            Helper.ChangeLabeText(m_tran, "state1/Tips", m_lock_upcondition);
        }
      
        //技能点
        Helper.ChangeLabeText(m_tran, "state2/count", m_info.needcost.ToString());
        SetSkillMoneyColorState(m_tran, "state2/count", m_info.skillid);
        Helper.ChangeLabeText(m_tran, "state2/Btn_learnskill/Label", Localization.Localize("skill_tips 2"));

        Helper.ChangeLabeText(m_tran, "state3/skillname", m_info.skillname);
        Helper.ChangeLabeText(m_tran, "state1/skillname", m_info.skillname);
        // The id stored here is how clicks and upgrade results find this slot again through
        // GetskillidInLabel.
        Helper.ChangeLabeText(m_tran, "Checkbox/skillid", m_info.skillid.ToString());

        // Three exclusive states: state1 when locked, state2 when unlocked with canup 0, state3
        // when unlocked with canup not 0.
        if (m_info.isunlock == 1)                //解锁完成
        {
            if (m_info.canup == 0)               //无法继续升级，条件不够
            {
                FindGameobjetSetActive(m_tran, "state1", false);
                FindGameobjetSetActive(m_tran, "state2", true);
                FindGameobjetSetActive(m_tran, "state3", false);//技能解锁提升条件不足
            }
            else
            {
                FindGameobjetSetActive(m_tran, "state1", false);
                FindGameobjetSetActive(m_tran, "state2", false);
                FindGameobjetSetActive(m_tran, "state3", true);//技能解锁提升
            }
        }
        else           //解锁条件不足
        {
            FindGameobjetSetActive(m_tran, "state1", true);
            FindGameobjetSetActive(m_tran, "state2", false);
            FindGameobjetSetActive(m_tran, "state3", false);
        }

        Transform m_calalogtran = m_tran.Find("skillicon");
        if (m_calalogtran != null)
        {
            UITexture m_tex = m_calalogtran.GetComponent<UITexture>();
            if (m_tex != null)
            {
                //加载图片
                string m_path = "icon/" + m_info.skillid.ToString() + ".png";
                m_tex.mainTexture = PakFileManager.getInstance().getTextureFromPak(m_path);
                // The icon is in colour only when unlocked with canup not 0; locked or canup 0
                // uses the gray shader and the _1 background sprite.
                if (m_info.isunlock == 0)             //灰色图标
                {
                    m_tex.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                    Helper.ChangeSprite(m_tran, "Checkbox/Background", "label_GH_12_1");
                }
                else if (m_info.canup != 0)
                {
                    m_tex.shader = Shader.Find("Unlit/Transparent Colored");
                    Helper.ChangeSprite(m_tran, "Checkbox/Background", "label_GH_12");
                }
                else
                {
                    m_tex.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                    Helper.ChangeSprite(m_tran, "Checkbox/Background", "label_GH_12_1");
                }
                // Icon scale is forced to 80x80 after the texture is swapped.
                m_calalogtran.localScale = new Vector3(80,80,1);
            }
        }
    }
    /// <summary>
    /// 方便程序设置挂载组件在指定类型的Active
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="Path"></param>
    /// <param name="isshow"></param>
    /// <returns></returns>
    bool FindGameobjetSetActive(Transform parent, string Path, bool isshow)
    {
        // Returns whether the path was found; a missing child is not an error here.
        Transform m_targettran = parent.Find(Path);
        if (m_targettran != null)
        {
            m_targettran.gameObject.SetActive(isshow);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 设置主技能的状态
    /// </summary>
    /// <param name="mainskillid"></param>
    void SetMainSkillInfo(int mainskillid)
    {
        // The main checkbox is re-checked even when the skill lookup below fails.
        SetMainSkillCheckboxTrue();

        SkillInfo m_info = PlayerSkillManager.GetManager().GetSkillInfoByID(mainskillid);
        if (m_info == null)
        {
            return;
        }
        Transform mainskilltran = transform.Find("Passive Skills/Mainskill");
        if (mainskilltran == null)
        {
            return;
        }

        // Main skills cap at level 80, but any skill with a negative menu position is treated as
        // maxed from level 1.
        int maxlevel = 80;
        if (m_info.skillpos < 0)
        {
            maxlevel = 1;
        }
        //显示左侧主技能界面
        if (m_info.curent_level >= maxlevel)
        {
            FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state2", false);
            FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state1/maxlevel", true);
            FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state1/needlevel", false);
            Helper.ChangeLabeText(transform, "Passive Skills/Mainskill/state1/maxlevel", Localization.Localize("skill_tips 8"));
        }
        else
        {
            FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state1/maxlevel", false);
            if (m_info.isunlock == 0)
            {
                string m_Temp = Localization.Localize("skill_tips 9");
                // The localized text is a format string whose {0} receives the required level.
                m_Temp = string.Format(m_Temp, m_info.need_level);
                Helper.ChangeLabeText(transform, "Passive Skills/Mainskill/state1/needlevel", m_Temp);
                FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state1/needlevel", true);
                FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state2", false);
            }
            else
            {
                FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state2", true);
                FindGameobjetSetActive(transform, "Passive Skills/Mainskill/state1/needlevel", false);
            }
        }
        Helper.ChangeLabeText(mainskilltran, "state2/count", m_info.needcost.ToString());
        SetSkillMoneyColorState(mainskilltran, "state2/count", mainskillid);
        Helper.ChangeLabeText(mainskilltran, "state2/Btn_learnskill/Label1", Localization.Localize("skill_tips 2"));
        Helper.ChangeLabeText(mainskilltran, "state2/Btn_learnskill/Label", Localization.Localize("skill_tips 3"));
        Helper.ChangeLabeText(mainskilltran, "state3/skillname", m_info.skillname);

        // Level 0 is displayed as 1, and the cost and gold icon are hidden because there is
        // nothing to pay yet.
        int m_currentLevel = m_info.curent_level;
        if (m_currentLevel == 0)
        {
            m_currentLevel = 1;
            FindGameobjetSetActive(mainskilltran, "state2/count", false);
            FindGameobjetSetActive(mainskilltran, "state2/goldicon", false);
        }
        else
        {
            FindGameobjetSetActive(mainskilltran, "state2/count", true);
            FindGameobjetSetActive(mainskilltran, "state2/goldicon", true);
        }
        Helper.ChangeLabeText(mainskilltran, "state1/currentlevel", m_currentLevel.ToString());
        Helper.ChangeLabeText(mainskilltran, "Checkbox/skillid", m_info.skillid.ToString());

        Transform mainskilliconicon = mainskilltran.Find("skillicon");
        if (mainskilliconicon != null)
        {
            UITexture m_tex = mainskilliconicon.GetComponent<UITexture>();
            if (m_tex != null)
            {
                string m_path = "icon/" + m_info.skillid.ToString() + ".png";
                m_tex.mainTexture = PakFileManager.getInstance().getTextureFromPak(m_path);
                // Locked or level 0 gives a gray icon; level 0 also swaps the button to Label1,
                // the learn text set above, in place of Label and the up arrow.
                if (m_info.isunlock == 0)             //灰色图标
                {
                    m_tex.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                    Helper.ChangeSprite(mainskilltran, "bgsmall/Background", "icon_JN_2_1");
                    Helper.ChangeSprite(mainskilltran, "bgsmall/bg", "label_GH_13_1");
                }
                else if (m_info.curent_level == 0)
                {
                    m_tex.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                    Helper.ChangeSprite(mainskilltran, "bgsmall/Background", "icon_JN_2_1");
                    Helper.ChangeSprite(mainskilltran, "bgsmall/bg", "label_GH_13_1");
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/Label", false);
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/pic_up", false);
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/Label1", true);
                }
                else
                {
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/Label", true);
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/pic_up", true);
                    FindGameobjetSetActive(mainskilltran, "state2/Btn_learnskill/Label1", false);

                    Helper.ChangeSprite(mainskilltran, "bgsmall/Background", "icon_JN_2");
                    Helper.ChangeSprite(mainskilltran, "bgsmall/bg", "label_GH_13");
                    m_tex.shader = Shader.Find("Unlit/Transparent Colored");
                }
                mainskilliconicon.localScale = new Vector3(90, 90, 1);
            }
        }
    }


    /// <summary>
    /// 显示玩家货币信息-修复铜钱升值为钻石
    /// </summary>
    void ShowPlayerCurrencyInfo()
    {
        // Both values come from the local role info and are written to their labels as plain
        // numbers.
        long playergold = FTPlayerLocal.roleInfo.m_gold;
        long playerdiamond = FTPlayerLocal.roleInfo.diamond;
        if (!FindTextInput(m_path_gold, playergold.ToString()))
        {
            Helper.LogError("update playergoldfailed!");
        }
        if (!FindTextInput(m_path_money, playerdiamond.ToString()))
        {
            Helper.LogError("update playerdiamond failed!");
        }
    }

    bool FindTextInput(string path, string input)
    {
        // Returns true only when the path exists and carries a UILabel.
        Transform m_text = this.transform.Find(path);
        if (m_text != null)
        {
            UILabel m_label = m_text.GetComponent<UILabel>();
            if (m_label != null)
            {
                m_label.text = input.ToString();
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    ///  主技能大描述显示(动画-……------暂时废弃)
    /// </summary>
    /// <param name="mainskill"></param>
    void SetMainSkillDescribview(int mainskill)
    {
        // Writes the skill's stored description into viewpanel/mainskill_describ and logs when
        // that label is missing.
        SkillInfo m_info = PlayerSkillManager.GetManager().GetSkillInfoByID(mainskill);
        if (m_info != null)
        {
            String m_SrDisc = m_info.skilldescrib;
            if (!FindTextInput("viewpanel/mainskill_describ", m_SrDisc))
            {
                Helper.LogError("skill deccrib input error");
            }
        }
    }

    /// <summary>
    /// 显示大主技能描述
    /// </summary>
    void ShowCurrentMainSkillDescribe(int skillid)
    {
        SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(skillid);
        if (m_skill == null)
        {
            return;
        }
        // Level used for the lookup: the current level, but 1 for negative menu positions and for
        // level 0, where the text is also shown in the locked style.
        int curMaxLevel = m_skill.curent_level; 
        if (m_skill.skillpos < 0)
        {
            curMaxLevel = 1;
        }
        // Non-main skills skip the whole description and only get the drag panel reset.
        if (PlayerSkillManager.GetManager().IsMainSkill(skillid))
        {
            bool isLock = false;
           
            if(m_skill.curent_level ==0)
            {
                curMaxLevel = 1;
                isLock = true;
            }
            // Reads the skillremark column for this skill and level from the local attribute
            // table; with no row the remark stays empty, and a missing column gives the default
            // text "null".
            string command = "select * from type_skill_attribute where skill_id = " + skillid.ToString() + " and skill_lv = " + curMaxLevel.ToString() + ";";
            string m_str = String.Empty;
            string skilldescrirb = string.Empty;
            localItem t = PlayerSkillManager.GetManager().ReadItemFromLocalTable(command);
            if (t != null && t.read())
            {
                m_str = t.getByColumnName("skillremark", "null");
                t.close();
            }

            StringBuilder str = new StringBuilder();
            // Both styles produce name, localized level word, level, colon and newline, then the
            // remark; the locked one uses one gray tag, the unlocked one separate colour tags for
            // name, level and remark.
            if (isLock)
            {
                str.Append("[BBBBBB]");
                str.Append(m_skill.skillname);
                str.Append(" " + Localization.Localize("skill_tips 1"));
                str.Append(curMaxLevel.ToString());
                str.Append(": \n");
                str.Append(m_str);
            }
            else
            {
                str.Append(color1);
                str.Append(m_skill.skillname);
                str.Append("[-]");
                str.Append(color1);
                str.Append(" "+Localization.Localize("skill_tips 1"));
                str.Append("[FFF000]");
                str.Append(curMaxLevel.ToString());
                str.Append(": \n");
                str.Append("[FFFFFF]");
                str.Append(m_str);
            }
             skilldescrirb = str.ToString();
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/viewpanel/mainskill/mainskill_describ", skilldescrirb);
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/viewpanel/skillname", m_skill.skillname);
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/viewpanel/Title", Localization.Localize("skill_tips 4"));

            // A main skill description switches the detail area to viewpanel and enables the
            // button that opens the role preview.
            FindGameobjetSetActive(transform, "ShowSkillInfoDedail/passivepanel", false);
            FindGameobjetSetActive(transform, "ShowSkillInfoDedail/viewpanel", true);
            FindGameobjetSetActive(transform, "Btn_panel/Btn_viewmainskill", true);
        }
        ResetDragpanel();
    }

    /// <summary>
    ///显示技能详细信息
    /// </summary>
    /// <param name="skillid"></param>
    void ShowSkillDedailInfo(int skillid)
    {
        SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(skillid);
        if (m_skill == null)
        {
            return;
        }
        string command = string.Empty;
        string m_str = string.Empty;
        string skilldescrirb = string.Empty; 
        if (PlayerSkillManager.GetManager().IsMainSkill(skillid))
        {
            // For main skills this panel shows the next level's attributes, so the lookup level is
            // the current level plus one.
            int m_CurrentLevel = m_skill.curent_level;
            // Skills with a negative menu position and skills at level 0 or 80 and above hide the
            // next-level block and return early, which also skips the layout fix and the drag
            // panel reset below.
            if (m_skill.skillpos < 0)
            {
                m_CurrentLevel = 1;
                FindGameobjetSetActive(transform, "ShowSkillInfoDedail/viewpanel/passiveskill", false);
                return;
            }
            if (m_CurrentLevel >= 80 || m_CurrentLevel == 0)
            {
                m_CurrentLevel = 80;
                FindGameobjetSetActive(transform, "ShowSkillInfoDedail/viewpanel/passiveskill", false);
                return;
            }
            FindGameobjetSetActive(transform, "ShowSkillInfoDedail/viewpanel/passiveskill", true);      //不是满80级的主技能则显示下一级属性

            // Level 5 reads the row for level 6.
            ++m_CurrentLevel;
            command = "select * from type_skill_attribute where skill_id = " + skillid.ToString() + " and skill_lv = " + m_CurrentLevel.ToString() + ";";
            localItem t = PlayerSkillManager.GetManager().ReadItemFromLocalTable(command);
            if (t != null && t.read())
            {
                m_str = t.getByColumnName("skillremark", "null");
                t.close();
            }
            StringBuilder str = new StringBuilder();
            str.Append(color1);
            str.Append(m_skill.skillname);
            str.Append("[FFF000]");
            str.Append(m_CurrentLevel.ToString());
            str.Append(color1);
            str.Append(Localization.Localize("skill_tips 1"));
            str.Append(": \n");
            str.Append("[FFFFFF]");
            str.Append(m_str);
            skilldescrirb = str.ToString();
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/viewpanel/passiveskill/passiveskill_describ", skilldescrirb);
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/viewpanel/passiveskill/skillname", Localization.Localize("skill_tips 7"));
        }
        else
        {
            // Passive skills use their stored description and switch the detail area to
            // passivepanel, hiding the main view and its preview button.
            skilldescrirb = m_skill.skilldescrib;
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/passivepanel/passiveskill/passiveskill_describ", skilldescrirb);
            Helper.ChangeLabeText(transform, "ShowSkillInfoDedail/passivepanel/passiveskill/skillname", m_skill.skillname);
            FindGameobjetSetActive(transform, "ShowSkillInfoDedail/passivepanel", true);
            FindGameobjetSetActive(transform, "ShowSkillInfoDedail/viewpanel", false);
            FindGameobjetSetActive(transform, "Btn_panel/Btn_viewmainskill", false);
        }

        //调整面板
        Transform mainskilldes = transform.Find("ShowSkillInfoDedail/viewpanel/mainskill/mainskill_describ");
        if (mainskilldes != null)
        {
            UILabel m_label = mainskilldes.GetComponent<UILabel>();
            Vector2 m_vector2 = Vector2.zero;
            if(m_label != null)
            {
                m_vector2 = m_label.relativeSize;
            }
            // The next-level block is pushed below the main description by its rendered height
            // plus 10: scale y 20 and relativeSize.y 3 give 70, so the block sits at y = -70.
            float fOffset = mainskilldes.localScale.y * m_vector2.y + 10;
            Transform passiveskillshow = transform.Find("ShowSkillInfoDedail/viewpanel/passiveskill");
            if (passiveskillshow != null)
            {
                passiveskillshow.localPosition = new Vector3(passiveskillshow.localPosition.x, -fOffset, passiveskillshow.localPosition.z);
            }
        }
     
        ResetDragpanel();
    }

    /// <summary>
    /// 技能升级点击
    /// </summary>
    /// <param name="item"></param>
    void Btn_ActiveSkillOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The learn button sits two levels below its slot (state2/Btn_learnskill), so
        // parent.parent is the slot holding Checkbox/skillid.
        int m_skillid = GetskillidInLabel(item.transform.parent.parent, "Checkbox/skillid");
        if (m_skillid == 0)
        {
            Helper.LogError("skill id error");
            return;
        }
        SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(m_skillid);
        if (m_skill == null)
        {
            return;
        }
        if (skillmodel != null)
        {
            // Only sends the request; the result comes back through UpdateShowSomeoneSkillState.
            skillmodel.notifyfunction("SendUpgradeMsg", m_skillid);
        }
    }
    /// <summary>
    /// 主技能按钮点击
    /// </summary>
    /// <param name="item"></param>
    void MainSkillIconOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        int m_skillid = 0;
        // The parent clone is named "skill" plus the id, so dropping the five-letter prefix leaves
        // the id: "skill13002" gives 13002.
        bool b_ret = int.TryParse(item.transform.parent.name.Substring(5), out m_skillid);
        if (!b_ret)
        {
            Helper.LogError("skill id error");
            return;
        }
        // Re-clicking the already selected main skill does nothing; any other skill, or the first
        // click, reselects and refills the passives.
        if (m_current_mainskill == 0 || (m_current_mainskill != 0 && m_current_mainskill != m_skillid))
        {
            m_current_mainskill = m_skillid;
            m_current_chooseid = m_skillid;
            ShowExtraSkillInfo(m_current_mainskill);
        }
    }

    /// <summary>
    /// 被动技能按钮点击
    /// </summary>
    /// <param name="item"></param>
    void PassiveSkillIconOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Passive icons carry their id in a child label named skillid; selecting one updates the
        // detail panel but leaves m_current_mainskill unchanged.
        int m_skillid = GetskillidInLabel(item.transform, "skillid");
        if (m_skillid == 0)
        {
            Helper.LogError("skill id error");
            return;
        }
        m_current_chooseid = m_skillid;
        ShowSkillDedailInfo(m_skillid);
    }


    /// <summary>
    /// 主技能大技能图标点击
    /// </summary>
    void OnclickedMainskillIcon(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Shows the main description for the clicked id without touching the passive slots.
        int m_skillid = GetskillidInLabel(item.transform, "skillid");
        if (m_skillid == 0)
        {
            Helper.LogError("skill id error");
            return;
        }
        m_current_chooseid = m_skillid;
        ShowCurrentMainSkillDescribe(m_skillid);
    }

    void BtnResetSkillOnclicked(GameObject m_obj)
    {
        // The preview dialog is closed before the confirmation opens.
        OpenCloseSkillInfoDialog(false);
        f_water = HaveForgetWater();
        string s = string.Empty;
        // Role level 30 or below gets its own message; above that the message depends on whether
        // the bag holds the reset item.
        if (FTPlayerLocal.roleInfo.m_Level <= 30)
        {
           s = Localization.Localize("skill reset skill 2");
        }
        else if(f_water)
        {
            s = Localization.Localize("skill reset skill 0");
        }
        else
        {
            s = Localization.Localize("skill reset skill 1");
        }
        OpenRetsetSkillDialog(s);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    void OpenRetsetSkillDialog(string words)
    {
        GTDialogManager.DialogBox(words, OnClickedOk);
    }

    void OnClickedOk(GTDialog dialog, GTDialog.Action action)
    {
        // Mirrors the message choice: level 30 or below sends mode 1, owning the item sends mode
        // 0, and not owning it sends mode 1. The level is read again here, while the item check
        // uses the value cached when the dialog opened.
        if (action == GTDialog.Action.OK)
        {
            if(FTPlayerLocal.roleInfo.m_Level <= 30)
            {
                skillmodel.notifyfunction("SendSkillReset", 1);
            }
            else if (f_water)
            {
                skillmodel.notifyfunction("SendSkillReset", 0);
            }
            else
            {
                skillmodel.notifyfunction("SendSkillReset", 1);
            }
            
        }
    }

    bool HaveForgetWater()
    {
        // True only when the consumable bag exists and holds at least one item of typeid.
        Bag m_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (m_bag != null)
        {
            int m_allcount = m_bag.getAllcountBytypeid(typeid);
            if (m_allcount > 0)
            {
                return true;
            }
        }
        return false;
    }

    void BtnExitOnclicked(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }

    void OnDestroy()
    {
        // Stops the loadrole wait in case the role was still loading when the panel closed.
        Wait.stopWait("loadrole");
        if (skillmodel != null)
        {
            // Unregistering stops model callbacks from reaching this destroyed object.
            skillmodel.UngisterViewObject(this.gameObject);
        }
         if (showskillparent != null)
        {
            // Destroys the off-screen root together with its camera and any role parented under
            // it.
            Destroy(showskillparent.gameObject);
        }
        // With a guide still pending the skill system's effect is shown again; otherwise the event
        // for system type 26 is sent.
        if (IsExistGuide)
        {
             NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_SKILL, true);
        }
        else
        {
            //通知技能已经处理完毕，该给新玩法发特效了
            ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(26));
        }
        PlayerSkillManager.GetManager().NotifyAllIsLearnSkillID();
        PlayerSkillManager.GetManager().ClearGuideList();
        // Clears the open flag set in Start.
        PlayerSkillManager.GetManager().GetUIOpenState = false;

        if (m_rendertexture != null)
        {
            // Returns the texture taken with GetTemporary in CreateRenderTextrue.
            RenderTexture.ReleaseTemporary(m_rendertexture);
        }
    }

    void Btn_viewmainskill(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The preview opens only after a main skill is selected.
        if (m_current_mainskill != 0)
        {
            OpenCloseSkillInfoDialog(true);
        }
    }

    void OpenCloseSkillInfoDialog(bool isopen)
    {
        if (m_skillinfodialog == null)
        {
            m_skillinfodialog = this.transform.Find(m_path_skilldialog);
        }
        if (m_skillinfodialog != null)
        {
            m_skillinfodialog.gameObject.SetActive(isopen);
        }
    }

    void Btn_SkillDialogExitOncliced(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // The role is reset through UiRole, so m_mycharacter must be a UiRole instance.
        if (m_mycharacter != null)
        {
            ((UiRole)m_mycharacter).reset();
        }
        OpenCloseSkillInfoDialog(false);
    }

    void PlayCurrentAnimaiton()
    {
        // The play button stays hidden until PlayerSkillPlaySet shows it again after playback.
        FindGameobjetSetActive(transform, "SkillAnimationShow/btn_play", false);
        PlayerRoleAnimotion(m_current_mainskill, m_current_chooseid);
    }

    /// <summary>
    /// 播放人物动画
    /// </summary>
    void PlayerRoleAnimotion(int mainskill,int chooseid)
    {
        if (m_mycharacter == null)
        {
            return;
        }
        // The command is picked by the main skill id, while chooseid decides which skill level is
        // passed with it.
        CharacterCommand m_cc = Helper.GetSkillCommandByID(mainskill);

        // While a reset is pending from an earlier play, new requests are ignored, so animations
        // never overlap.
        if (!IsInvoking("PlayerSkillPlaySet"))
        {
            SkillAnimationPlay m_info = null;
            // Skills without an entry in m_skillplayinfo keep their current position and use 2.5
            // seconds.
            float playtime = 2.5f;
            if(m_skillplayinfo.TryGetValue(mainskill,out m_info))
            {
                m_mycharacter.obj.transform.localPosition = m_info.rolepos;
                playtime = m_info.playtime;
            }
            Invoke("PlayerSkillPlaySet", playtime);
            Dictionary<int, notifyskillinfo> m_temp = PlayerSkillManager.GetManager().GetNotifySkillData();
            // The chosen skill is added with its current level to the dictionary from
            // GetNotifySkillData when missing, and that dictionary goes to exeCommand.
            if (!m_temp.ContainsKey(chooseid))
            {
                SkillInfo m_skill = PlayerSkillManager.GetManager().GetSkillInfoByID(chooseid);
                if (m_skill != null)
                {
                    notifyskillinfo m_nsi = new notifyskillinfo();
                    m_nsi.level = m_skill.curent_level;
                    m_nsi.skillid = m_skill.skillid;
                    m_temp.Add(m_nsi.skillid, m_nsi);
                }
            }
            ((UiRole)m_mycharacter).exeCommand(m_cc, m_temp);
       }
       
    }

    void PlayerSkillPlaySet()
    {
        if (m_mycharacter == null)
        {
            return;
        }
        // Returns the role to idle at its rest position and shows the play button again; it runs
        // after each animation and once when the role is created.
        m_mycharacter.toIdle();
        m_mycharacter.obj.transform.localPosition = m_rolepos;

        FindGameobjetSetActive(transform, "SkillAnimationShow/btn_play", true);
    }


    /// <summary>
    /// 玩家实体创建回调
    /// </summary>
    /// <param name="m_character"></param>
    void CreatePlayerCallback(Character m_character)
    {
        // A null character only logs; the preview then stays empty and animation methods keep
        // returning early.
        if (m_character == null)
        {
            Helper.LogError("skill role is null");
            return;
        }
        SkinnedMeshRenderer m_sm = m_character.obj.GetComponentInChildren<SkinnedMeshRenderer>();
        if (m_sm != null)
        {
           // Probes and shadows are turned off on the first SkinnedMeshRenderer found.
           m_sm.useLightProbes = false;
           m_sm.castShadows = false;
           m_sm.receiveShadows = false;
        }

        // The character is stored before the roleparent check, so it is kept even when it cannot
        // be parented.
        m_mycharacter = m_character;

        if (roleparent == null)
        {
            return;
        }
        m_character.obj.transform.parent = roleparent;
        m_character.obj.transform.localPosition = m_rolepos;
        m_character.obj.transform.localEulerAngles = m_rolerot;

        // A white point light 4 units above the role, range 15, intensity 2, vertex lit and culled
        // to the MYUI layer, lights the preview.
        GameObject lightsource = new GameObject("ModelLight");
        lightsource.transform.parent = m_character.transform;
        lightsource.transform.localPosition = new Vector3(0, 4.0f, 0);
        lightsource.transform.localScale = Vector3.one;

        Light l = lightsource.AddComponent<Light>();
        l.color = new Color(1, 1, 1, 1);
        l.range = 15.0f;
        l.type = LightType.Point;
        l.intensity = 2.0f;
        l.renderMode = LightRenderMode.ForceVertex;
        l.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MYUI);

        // The whole role hierarchy is moved to layer 8.
        GTSceneManager.SetLayerRecursively(m_character.obj, 8);
        Wait.stopWait("loadrole");

        // Puts the role at its rest position, idles it and enables the play button.
        PlayerSkillPlaySet();
    }
    /// <summary>
    /// 设置主动技能连线可见性
    /// </summary>
    /// <param name="line"></param>
    void SetSkillLineShow(int line)
    {
        // Every slot lights wLine3; slots 1 and 2 add Line2, slots 3 and 4 add Line3, plus their
        // own end segments. Values outside 1 to 4 light nothing.
        if (line == 1)
        {
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line2/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line1/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine1/green", true);
        }
        else if (line == 2)
        {
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line2/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine2/green", true);
        }
        else if (line == 3)
        {
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine4/green", true);
        }
        else if (line == 4)
        {
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line3/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/Line4/green", true);
            FindGameobjetSetActive(this.transform, "Passive Skills/GreenLine/wLine5/green", true);
        }
    }
    /// <summary>
    /// 重置被动技能连线状态
    /// </summary>
    void ClearAllSkillLineShow()
    {
        Transform resetactive = transform.Find("Passive Skills/GreenLine");
        if (resetactive != null)
        {
            // Hides the green child under every direct child of GreenLine, whether or not
            // SetSkillLineShow uses it.
            for (int i = 0; i < resetactive.childCount; ++i)
            {
                Transform current = resetactive.GetChild(i).Find("green");
                if (current != null)
                {
                    current.gameObject.SetActive(false);
                }
            }
        }
    }

    void Btn_helpOnclicked()
    {
        // Opens the skill help page at the grandchild window layer.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Skill, GTWindow.WindowLayer.GrandsonWindow);
    }
}
