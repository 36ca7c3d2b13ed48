/*
 * Handles a skill button. A press and release with no drag in between fires the bound skill
 * through the local player, and a successful use starts the cooldown display. A skill with a
 * nonzero tmpSkillId switches the button to a temporary skill after use and shows that skill's
 * icon. The button switches back after clickCount successful temporary uses, or once tmpTime
 * seconds have passed, counted in Update. OnEnable restores the cooldown display when the button
 * reappears, and each press or release scales the button with a shared tween.
 */
using UnityEngine;
using FallenTitan;

public class SkillInfor : MonoBehaviour {
    private CSkillHotKey m_SkillInfo;
    public CSkillHotKey skillInfo
    {
        get { return m_SkillInfo; }
        set { m_SkillInfo = value; }
    }
    /// <summary>
    /// Set by OnDrag and cleared on every press and release, so only a drag after the latest press
    /// blocks the click.
    /// </summary>
    public bool is_drag = false;
    /// <summary>
    /// When false, OnPress ignores input entirely: there is no scale tween and no click.
    /// </summary>
    public bool is_click = true;
    /// <summary>
    /// True while the temporary skill replaces the normal one; m_TmpClickCount and m_TmpTime count
    /// uses and seconds in that state, and both are reset on each switch.
    /// </summary>
    private bool m_IsTmpCommand = false;
    private int m_TmpClickCount = 0;
    private float m_TmpTime = 0f;

    /// <summary>
    /// Looked up from the parents on first need, in either click or OnEnable, and kept afterwards.
    /// </summary>
    private CoolingSkill m_Cooling = null;
    void OnPress(bool pressed)
    {
        if (!is_click) return;
        ButtonScale(pressed);
        if (!pressed)
        {
            if (!is_drag) click();
        }
        is_drag = false;
    }

    void OnDrag()
    {
        is_drag = true;
    }

    void Update()
    {
        if (m_IsTmpCommand)
        {
            m_TmpTime += Time.deltaTime;
            // Example: with tmpTime 5, the temporary skill ends in the first frame after five
            // seconds have built up, even if it was never clicked.
            if (m_TmpTime >= m_SkillInfo.tmpTime)
            {
                goBackSkill();
            }
        }
    }

    private void gotoTmpSkill()
    {
        if (m_IsTmpCommand) return;

        Transform skillpanel = gameObject.transform.parent;
        if (skillpanel == null) return;

        Transform skillBtn = skillpanel.Find("icon");
        if (skillBtn != null)
        {
            UITexture tex = skillBtn.GetComponent<UITexture>();
            if (tex != null)
            {
                string texname = "icon/" + m_SkillInfo.tmpSkillId + ".png";
                FTSceneManager.GetManager().StartCoroutine(Skill_Listen.setTexture(texname, tex));
            }
        }
        CoolingSkill cooling = skillpanel.GetComponent<CoolingSkill>();
        if (cooling != null)
        {
            // The temporary skill starts with the cooldown display at zero.
            cooling.CoolingStar(0f, 0f);
        }
        m_IsTmpCommand = true;
        m_TmpClickCount = 0;
        m_TmpTime = 0f;
    }

    private void goBackSkill()
    {
        if (!m_IsTmpCommand) return;

        Transform skillpanel = gameObject.transform.parent;
        if (skillpanel == null) return;

        Transform skillBtn = skillpanel.Find("icon");
        if (skillBtn != null)
        {
            UITexture tex = skillBtn.GetComponent<UITexture>();
            if (tex != null)
            {
                string texname = "icon/" + m_SkillInfo.skillid + ".png";
                FTSceneManager.GetManager().StartCoroutine(Skill_Listen.setTexture(texname, tex));
            }
        }
        CoolingSkill cooling = skillpanel.GetComponent<CoolingSkill>();
        if (cooling != null)
        {
            // On return, the display shows the normal skill's remaining cooldown as reported by
            // the player.
            float left_time = FTPlayerLocal.Instance().getLeftCd(m_SkillInfo.skillid);
            cooling.CoolingStar(left_time, left_time);
        }
        m_IsTmpCommand = false;
        m_TmpClickCount = 0;
        m_TmpTime = 0f;
    }

    public void click()
    {
        // Disabled components and inactive objects ignore clicks, including clicks made from
        // outside OnPress.
        if (!this.enabled || !this.gameObject.activeSelf)
        {
            return;
        }
        if (is_drag) return;
        // In the first-feel battle, attack and skill_1 presses are reported to the battle by the
        // parent's name, and the skill is still used below.
        if (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            if (transform.parent.name == "attack")
            {
                (BattleBase.singleton() as FirstFeelBattle).ClickAttack();
            }
            else if (transform.parent.name == "skill_1")
            {
                (BattleBase.singleton() as FirstFeelBattle).ClickSkill_1();
            }
        }
        if (m_SkillInfo != null)
        {
            bool cdover = false;
            CharacterCommand motion = CharacterCommand.CC_None;
            int skillid = 0;
            if (m_IsTmpCommand)
            {
                motion = m_SkillInfo.tmpMotion;
                skillid = m_SkillInfo.tmpSkillId;
            }
            else
            {
                motion = m_SkillInfo.motion;
                skillid = m_SkillInfo.skillid;
            }
            if (motion != CharacterCommand.CC_None)
            {
                // A plain attack leaves cdover false, so it never starts a cooldown or the
                // temporary skill.
                if (motion == CharacterCommand.CC_Attack)
                {
                    FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Attack);
                }
                else
                {
                    RoleMotionType state = FTPlayerLocal.Instance().useSkill(skillid, motion);
                    // Any result other than RMT_None counts as a successful use.
                    if (state == RoleMotionType.RMT_None)
                    {
                        cdover = false;
                    }
                    else
                        cdover = true;
                }
            }
            // In the guide instance, an attack at step 2, or any click at step 5 or later, sends
            // hidden event 5.
            if (GuideManage.GetInterface().is_GuideFb)
            {
                if (motion == CharacterCommand.CC_Attack && GuideManage.GetInterface().step == 2)
                {
                    GuideManage.GetInterface().nofityHiddenEvent(5);
                }
                else if (GuideManage.GetInterface().step >= 5)
                {
                    GuideManage.GetInterface().nofityHiddenEvent(5);
                }
            }
            if (cdover)
            {
                if (!m_IsTmpCommand)
                {
                    // A tmpSkillId of 0 means the skill goes straight to cooldown; otherwise the
                    // button switches to the temporary skill.
                    if (m_SkillInfo.tmpSkillId == 0)
                    {
                        if (m_Cooling == null)
                        {
                            m_Cooling = NGUITools.FindInParents<CoolingSkill>(gameObject);
                        }

                        if (m_Cooling != null)
                        {
                            float leftcd = FTPlayerLocal.Instance().getLeftCd(skillid);
                            m_Cooling.CoolingStar(leftcd, leftcd);
                        }
                    }
                    else
                    {
                        gotoTmpSkill();
                    }
                }
                else
                {
                    // Example: with clickCount 3, the third successful temporary use switches back
                    // to the normal skill.
                    m_TmpClickCount++;
                    if (m_TmpClickCount >= m_SkillInfo.clickCount)
                    {
                        goBackSkill();
                    }
                }
            }
        }
        //消除红点
        if (PlayerSkillManager.GetManager().Newskillpos[m_SkillInfo.postion])
        {
            PlayerSkillManager.GetManager().Newskillpos[m_SkillInfo.postion] = false;
            MainEffectManage.GetInstantiation().notifyDisplayMainEffect("skill_6",false);
        }
    }

    void OnEnable()
    {
        if (m_SkillInfo == null) return;

        if (m_Cooling == null)
        {
           m_Cooling = NGUITools.FindInParents<CoolingSkill>(gameObject);
        }
        
        if (m_Cooling != null)
        {
            int skillid = m_SkillInfo.skillid;
            float leftcd = FTPlayerLocal.Instance().getLeftCd(skillid);
            // No cooldown display starts when no time remains.
            if (leftcd > 0f)
            {
                float lastleftcd = FTPlayerLocal.Instance().getLastSkillCd(skillid);
                // When getLastSkillCd returns -1, both arguments use the remaining time; otherwise
                // the stored value is passed first.
                if (lastleftcd != -1f)
                {
                    m_Cooling.CoolingStar(lastleftcd, leftcd);
                }
                else
                {
                    m_Cooling.CoolingStar(leftcd, leftcd);
                }
            }
        }
    }

    /// <summary>
    /// Shared by all buttons. It starts with a slope of 3 and flattens out at 1, so the scale-up is
    /// fast at first and then eases in.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });

    private void ButtonScale(bool pressed)
    {
        Transform tweenTarget = null;
        // The attack button scales itself; other skill buttons scale their parent panel.
        if (m_SkillInfo.motion == CharacterCommand.CC_Attack)
        {
            tweenTarget = this.transform;
        }
        else
        {
            tweenTarget = this.transform.parent;
        }

        if (tweenTarget == null)
        {
            return;
        }

        TweenScale tweenScale = tweenTarget.GetComponent<TweenScale>();

        if (tweenScale == null)
        {
            // Created once per target, scaling from 1 to 1.1 over 0.15 s. Play(true) grows the
            // button on press and Play(false) shrinks it on release.
            tweenScale = tweenTarget.gameObject.AddComponent<TweenScale>();
            tweenScale.from = Vector3.one;
            tweenScale.to = Vector3.one * 1.1f;
            tweenScale.duration = 0.15f;
            tweenScale.animationCurve = mTweenCurve;
            tweenScale.tweenGroup = 100;            
        }

        tweenScale.Play(pressed);
    }
}
