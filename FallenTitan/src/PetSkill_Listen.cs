/*
 * Drives the pet's big-skill button: its icon, its cooldown overlay with a seconds countdown, and
 * a short scale pulse on each press. Cooldowns are kept per pet type in m_cd, so switching to
 * another pet and back resumes the earlier cooldown. Start binds to the local player's current
 * pet. RoleCreate for a pet owned by the player rebinds, RoleDie for that pet hides the button,
 * and the player's RoleRelive clears every cooldown. Update runs the countdown while m_isStar is
 * set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FallenTitan;

public class PetSkill_Listen : MonoBehaviour
{
    private int m_petTypeId;
    private Pet m_Owenr;
    private int m_skillId;

    private UISprite cooling_sprite;
    private UILabel cooling_txt;

    /// <summary>
    /// Remaining cooldown in seconds per pet typeId. A value of 0 means ready. An entry is written
    /// when a pet is bound, when its skill is used, and when another pet replaces it.
    /// </summary>
    private Dictionary<int, float> m_cd = new Dictionary<int, float>();
    /// <summary>
    /// True while the cooldown countdown is running.
    /// </summary>
    private bool m_isStar;

    /// <summary>
    /// m_nowTime is the Time.time the countdown started, m_startTime the full cooldown in seconds,
    /// m_leftTime the seconds remaining, and m_haveTime the seconds already used before the
    /// countdown started.
    /// </summary>
    private float m_nowTime;
    private float m_startTime;
    private float m_leftTime;
    private float m_haveTime;

    /// <summary>
    /// m_cutNowTime is the Time.time of the last pet switch. Update refreshes m_delayTime to the
    /// seconds since then.
    /// </summary>
    private float m_delayTime;
    private float m_cutNowTime;

    /// <summary>
    /// Starts with slope 3 and ends flat, so the press pulse eases out.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
    new Keyframe(0f, 0f, 0f, 3f),
    new Keyframe(1f, 1f, 0f, 0f));

    void Start()
    {
        // Registered before the pet check, so a pet created later can still bind to the button.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
        ClientEvent.singleton().registerEvent(EventId.RoleRelive, onRoleRelive);

        cooling_sprite = transform.Find("bigSkill/cooling").GetComponent<UISprite>();
        cooling_txt = transform.Find("bigSkill/cooling_text").GetComponent<UILabel>();

        if (FTPlayerLocal.Instance().pet == null)
        {
            transform.Find("bigSkill").gameObject.SetActive(false);
            return;
        }
        m_Owenr = FTPlayerLocal.Instance().pet;
        m_petTypeId = m_Owenr.typeId;
        if (!m_cd.ContainsKey(m_petTypeId))
        {
            m_cd.Add(m_petTypeId, 0.0f);
        }

        int advaned = PetInfoManager.GetInstance().GetPetInfoBypetID(m_petTypeId).advance;
        // A negative advance level hides the button and skips binding the skill.
        if (advaned < 0)
        {
            transform.Find("bigSkill").gameObject.SetActive(false);
            return;
        }

        loadSkillImage();

        Transform tempCooling = transform.Find("bigSkill");
        Transform skillbtn = tempCooling.Find("texture_btn");
        // A SkillInfor holding a new CSkillHotKey goes on the button and is handed to the
        // CoolingSkill component.
        SkillInfor tempInfo = skillbtn.gameObject.AddComponent<SkillInfor>();
        tempInfo.skillInfo = new CSkillHotKey();
        CoolingSkill tempSkill = tempCooling.GetComponent<CoolingSkill>();
        tempSkill.skill_info = tempInfo;

        transform.Find("bigSkill").gameObject.SetActive(true);

    }

    /// <summary>
    /// 初始化技能图标
    /// </summary>
    private void loadSkillImage()
    {
        localItem temp;
        int advance = PetInfoManager.GetInstance().GetPetInfoBypetID(m_petTypeId).advance;
        // Picks the main skill (mainskill = 1) for this pet type at its current advance level,
        // giving the icon id and the skill id.
        String sqlStr = "select * from type_pet_skill where petid = " + m_petTypeId.ToString() + " and riselevel = " + advance.ToString() + " and mainskill = 1 ;";
        bool bOk = LocalConifg.getInstance().getLocalItem(sqlStr, out temp);

        if (temp != null && temp.read())
        {
            int skillIcon = temp.getByColumnName("iconid", 0);
            m_skillId = temp.getByColumnName("skillid", 0);

            Transform parent = transform.Find("bigSkill");
            if (parent == null)
            {
                Helper.LogError("Find bigSkill Failed!!!!!");
                return;
            }

            Transform icon = parent.Find("icon");
            if (icon != null)
            {
                UITexture uiTex = icon.GetComponent<UITexture>();
                uiTex.shader = Shader.Find("Unlit/Transparent Colored");
                Helper.ChangeTexture(parent, "icon", skillIcon.ToString() + ".png");

                // Forces the icon to 75 by 75 units.
                icon.localScale = new Vector3(75, 75, 1);
            }
            else
            {
                Helper.LogError("set icon Failed!!!!!");
            }
        }
        else
        {
            Helper.LogError("open gamadb type_pet_skill Failed!!!!!");
        }

        sqlStr = "select * from type_skill where id = " + m_skillId.ToString() + " ;";
        LocalConifg.getInstance().getLocalItem( sqlStr, out temp );

        if( temp != null && temp.read() )
        {
            m_startTime = temp.getByColumnName("cdtime", 0.0f);
            // cdtime is stored in milliseconds. For example, 12000 becomes a 12-second cooldown.
            m_startTime /= 1000.0f;
        }
        else
        {
            Helper.LogError("open gamadb type_skill Failed!!!!!");
        }

        if (temp != null)
        {
            temp.close();
        }
    }

    /// <summary>
    /// Rebinds the button when a pet owned by the local player is created. It saves the outgoing
    /// pet's remaining cooldown and loads the new pet's skill. It then resumes any cooldown stored
    /// for the new type or marks it ready.
    /// </summary>
    void onRoleCreate(EventId eveId, EventBase data)
    {
        if (data.ch.type != CharacterType.CT_Pet)
            return;
        Pet ownPet = data.ch as Pet;
        if (ownPet.ownerId != FTPlayerLocal.Instance().battleId)
            return;

        m_cutNowTime = Time.time;

        if (m_cd.ContainsKey(m_petTypeId))
        {
            m_cd.Remove(m_petTypeId);
            // Stores the outgoing pet type's remaining seconds, so switching back can resume them.
            m_cd.Add(m_petTypeId, m_leftTime);
        }

        m_Owenr = ownPet;
        m_petTypeId = m_Owenr.typeId;

        int advaned = PetInfoManager.GetInstance().GetPetInfoBypetID(m_petTypeId).advance;
        if (advaned < 0)
        {
            transform.Find("bigSkill").gameObject.SetActive(false);
            return;
        }

        loadSkillImage();

        if (!m_cd.ContainsKey(m_petTypeId))
        {
            m_cd.Add(m_petTypeId, 0.0f);
            m_isStar = false;
            m_leftTime = 0.0f;
            cooling_sprite.gameObject.SetActive(false);
            cooling_txt.text = string.Empty;
        }
        else
        {
            float value = 0.0f;
            m_cd.TryGetValue(m_petTypeId, out value);

            // m_delayTime still holds last frame's time since the previous switch. Example: a 30 s
            // cooldown left with 20 s to go and returned to 5 s later gives 15 s left, so
            // m_haveTime is 15 and Update counts down from 15.
            if (value != 0.0f && value > m_delayTime)
            {
                m_haveTime = m_startTime - (value - m_delayTime);
                m_nowTime = Time.time;
                m_isStar = true;
            }
            else
            {
                m_isStar = false;
                m_leftTime = 0.0f;
                m_cd.Remove(m_petTypeId);
                m_cd.Add(m_petTypeId, m_leftTime);
                cooling_sprite.gameObject.SetActive(false);
                cooling_txt.text = string.Empty;
            }
        }

        transform.Find("bigSkill").gameObject.SetActive(true);
    }

    void onRoleDie(EventId eveId, EventBase data)
    {
        if (data.ch.type != CharacterType.CT_Pet)
            return;
        Pet die_pet = data.ch as Pet;
        if (die_pet != m_Owenr)
            return;

        transform.Find("bigSkill").gameObject.SetActive(false);
    }

    /// <summary>
    /// Only the local player's revival clears cooldowns. Every known pet type is kept but set back
    /// to ready.
    /// </summary>
    void onRoleRelive(EventId eveId, EventBase data)
    {
        if (data.ch == FTPlayerLocal.Instance())
        {
            List<int> typeId = new List<int>();
            typeId.AddRange(m_cd.Keys);
            m_cd.Clear();
            for (int ii = 0; ii != typeId.Count; ++ii)
            {
                m_cd.Add(typeId[ii], 0.0f);
            }

            m_haveTime = 0.0f;
            m_leftTime = 0.0f;
            m_isStar = false;
            cooling_txt.text = string.Empty;
            cooling_sprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Acts only when the current pet type has an m_cd entry. A nonzero value means the skill is
    /// cooling down and the press is ignored. Otherwise it runs CC_Skill_3 and starts the full
    /// cooldown only if the command reports success.
    /// </summary>
    void onClickUseSkill()
    {
        float value = 0.0f;
        if (m_cd.TryGetValue(m_petTypeId, out value))
        {
            if (value != 0.0f)
                return;

            bool result = false;
            m_Owenr.exeCommand(CharacterCommand.CC_Skill_3, out result);
            if (!result)
                return;

            value = m_startTime;
            m_cd.Remove(m_petTypeId);
            m_cd.Add(m_petTypeId, value);

            m_nowTime = Time.time;
            m_isStar = true;
            m_haveTime = 0.0f;

            cooling_sprite.gameObject.SetActive(true);
        }
        // Plays the pulse by scaling from 1 to 1.1 over 0.15 s. onFinishedOne then scales back
        // down.
        TweenScale ts = null;
        ts = transform.Find("bigSkill").gameObject.AddComponent<TweenScale>();
        ts.from = Vector3.one;
        ts.to = Vector3.one * 1.1f;
        ts.duration = 0.15f;
        ts.animationCurve = mTweenCurve;
        ts.tweenGroup = 100;
        ts.onFinished = onFinishedOne;
        ts.Play(true);

    }
    /// <summary>
    /// Removes the finished grow tween and adds the shrink tween from 1.1 back to 1, which
    /// onFinished removes in turn.
    /// </summary>
    void onFinishedOne(UITweener tweener)
    {
        Destroy(tweener);

        TweenScale ts = null;
        ts = transform.Find("bigSkill").gameObject.AddComponent<TweenScale>();

        ts.to = Vector3.one;
        ts.from = Vector3.one * 1.1f;
        ts.duration = 0.15f;
        ts.animationCurve = mTweenCurve;
        ts.tweenGroup = 100;
        ts.onFinished = onFinished;
        ts.Play(true);
    }
    void onFinished(UITweener tweener)
    {
        if (tweener != null)
        {
            Destroy(tweener);
        }
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, onRoleRelive);
    }


    /// <summary>
    /// Refreshes the time since the last pet switch every frame. While the countdown runs, it
    /// updates the fill and the label, and when time reaches 0 it hides the overlay and marks the
    /// pet type ready.
    /// </summary>
    void Update()
    {
        m_delayTime = Time.time - m_cutNowTime;



        if (m_isStar)
        {
            if (cooling_sprite == null)
                return;
            // Example: with a 10 s cooldown and 2.5 s elapsed, 7.5 s remain and fillAmount is
            // 0.75.
            float perTime = 1.0f / m_startTime;

            float timedelta = Time.time - m_nowTime;
            m_leftTime = m_startTime - timedelta - m_haveTime;

            cooling_sprite.fillAmount = m_leftTime * perTime;

            int time = CorrectToSecond(m_leftTime);
            cooling_txt.text = time.ToString();



            if (m_leftTime <= 0.0f)
            {
                m_haveTime = 0.0f;
                m_leftTime = 0.0f;
                cooling_txt.text = string.Empty;
                cooling_sprite.gameObject.SetActive(false);
                m_isStar = false;
                m_cd.Remove(m_petTypeId);
                m_cd.Add(m_petTypeId, 0.0f);
            }
        }

    }
    /// <summary>
    /// Cuts to hundredths, truncates, and adds 1, so the label counts down from the full cooldown.
    /// Examples: 2.999 shows 3, 0.004 shows 1, and exactly 3.0 shows 4.
    /// </summary>
    private int CorrectToSecond(float time)
    {
        int xiao = (int)(time * 100);
        time = (float)xiao / 100;

        return (int)time + 1;
    }
}
