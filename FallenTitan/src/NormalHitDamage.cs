/*
 * Turns a confirmed hit into damage, a hit reaction and buff applications on the struck character.
 * Settings come from either an XML element or a skill attribute table row plus optional
 * passive-skill impact rows, and the copy constructor duplicates them for another owner and
 * damager. onHit builds an AttackInfo, lets HurtCalculate fill a postAttack result, attaches the
 * configured reaction unless the hit was dodged, rolls each buff trigger and hands the result to
 * the owner's hit method.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using FallenTitan;

/// <summary>
/// normal hit can get!just config in skill file
/// </summary>
public class NormalHitDamage : HitDamage
{
    /// <summary>
    /// Values 1 and 2 match the integer damage type cast from the attribute table.
    /// </summary>
    private enum DamageType
    {
        DT_Physic = 1,
        DT_Magic = 2,
    }

    class BuffTrigger
    {
        public int id;
        public float keepTime;
        /// <summary>
        /// Trigger chance that onHit passes through Character.buffPercent and compares against a
        /// roll of 0 to 9999; the default is 10000.
        /// </summary>
        public int persent = 10000;
        public BuffTrigger() { }
        public BuffTrigger(BuffTrigger source)
        {
            persent = source.persent;
            id = source.id;
            keepTime = source.keepTime;
        }
    }
    private float m_Persent;
    private int m_Fixed;
    private DamageType m_DamageType = DamageType.DT_Physic;
    private CharacterCommand m_BeHitMotion = CharacterCommand.CC_BeAttack;
    /// <summary>
    /// Holds Helper.p_SpacailVector3 when no initial hit velocity is configured.
    /// </summary>
    private Vector3 m_HitInitVelocity = Helper.p_SpacailVector3;
    private List<BuffTrigger> m_Buffs = new List<BuffTrigger>();
    private float m_BackAway = 0f;
    private float m_FlyAway = 0f;
    private Vector3 m_HitFlyVelocity = Vector3.zero;
    public NormalHitDamage(Character owner,UnityEngine.GameObject damager)
        : base(owner, damager)
    {
    }
    public NormalHitDamage(Character owner, UnityEngine.GameObject damager, NormalHitDamage source)
        : base(owner, damager)
    {
        m_Persent = source.m_Persent;
        m_Fixed = source.m_Fixed;
        m_DamageType = source.m_DamageType;
        m_BeHitMotion = source.m_BeHitMotion;
        m_HitInitVelocity = source.m_HitInitVelocity;
        m_BackAway = source.m_BackAway;
        m_FlyAway = source.m_FlyAway;
        m_HitFlyVelocity = source.m_HitFlyVelocity;
        foreach (BuffTrigger buffTrigger in source.m_Buffs)
        {
            // Each trigger is copied, so changes to this instance's buff list or triggers do not
            // reach the source.
            m_Buffs.Add(new BuffTrigger(buffTrigger));
        }
    }
    public override bool loadData(XmlElement data)
    {
        if (!base.loadData(data))
        {
            return false;
        }
        if (data.HasAttribute("percent"))
        {
            m_Persent = Convert.ToSingle(data.GetAttribute("percent"));
        }
        if (data.HasAttribute("fixed"))
        {
            m_Fixed = Convert.ToInt32(data.GetAttribute("fixed"));
        }
        if (data.HasAttribute("type"))
        {
            // Enum.Parse accepts a member name or its number, such as DT_Magic or 2.
            m_DamageType = (DamageType)Enum.Parse(typeof(DamageType), data.GetAttribute("type"));
        }
        if (data.HasAttribute("hitMotion"))
        {
            string cmn = data.GetAttribute("hitMotion");
            try
            {
                m_BeHitMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), cmn);
            }
            catch
            {
                Helper.LogError("normal hit damage plug parse error,hit command is not exist:" + cmn);
                m_BeHitMotion = CharacterCommand.CC_BeAttack;
            }
        }

        // Reset before the optional attribute so a reload without motionSpeed does not keep an
        // earlier velocity.
        m_HitInitVelocity = Helper.p_SpacailVector3;
        if (data.HasAttribute("motionSpeed"))
        {
            m_HitInitVelocity = Helper.stringToVector3(data.GetAttribute("motionSpeed"));
        }
        if (data.HasAttribute("backAway"))
        {
            m_BackAway = Convert.ToSingle(data.GetAttribute("backAway"));
        }
        if (data.HasAttribute("flyAway"))
        {
            m_FlyAway = Convert.ToSingle(data.GetAttribute("flyAway"));
        }
        if (data.HasAttribute("hitFlySpeed"))
        {
            m_HitFlyVelocity = Helper.stringToVector3(data.GetAttribute("hitFlySpeed"));
        }
        return true;
    }
    
    public override bool loadData(Type_Skill_Attribute data, localItem impactData)
    {
        if (!base.loadData(data, impactData))
        {
            return false;
        }
        m_Persent = data.m_percent;
        m_Fixed = data.m_fixed;
        m_DamageType = (DamageType)data.m_damage_type;
        // An empty hit motion defaults to CC_BeAttack, and an unknown name logs the owner object's
        // name and also falls back to it.
        string cmn = data.m_hit_motion;
        if (string.IsNullOrEmpty(cmn))
        {
            cmn = "CC_BeAttack";
        }
        try
        {
            m_BeHitMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), cmn);
        }
        catch
        {
            Helper.LogError("normal hit damage plug parse error,hit command is not exist:" + cmn + ",obj name=" + m_Owner.obj.name);
            m_BeHitMotion = CharacterCommand.CC_BeAttack;
        }

     

        m_HitInitVelocity = Helper.p_SpacailVector3;
        string motionSpeed = data.m_tmp_init_velocity;
        // Both an empty value and "0" mean no initial velocity and keep the special vector.
        if (!(string.IsNullOrEmpty(motionSpeed) || motionSpeed=="0"))
        {
            m_HitInitVelocity = Helper.stringToVector3(motionSpeed);
        }
        else
        {
            m_HitInitVelocity = Helper.p_SpacailVector3;
        }

        m_Buffs.Clear();
        string buffIds = data.m_buff_id;
        if (!string.IsNullOrEmpty(buffIds))
        {
            // Buff ids, keep times and trigger chances are parallel comma-separated lists; an
            // index missing from either of the other two lists is skipped, and ids that fail to
            // parse are logged and skipped. For ids "5,7", times "3" and chances "100,200", only
            // buff 5 is added, with keep time 3 and chance 100.
            string[] bIds = buffIds.Split(new string[] { "," }, StringSplitOptions.None);
            string tm = data.m_keep_time;
            string[] keepTimes = tm.Split(new string[] { "," }, StringSplitOptions.None);
            string pc = data.m_trigger_change;
            string[] pcs = pc.Split(new string[] { "," },StringSplitOptions.None);
            for (int i = 0; i != bIds.Length; ++i)
            {
                if (i >= keepTimes.Length)
                {
                    continue;
                }
                if (i >= pcs.Length)
                {
                    continue;
                }
                BuffTrigger trigger = new BuffTrigger();
                bool ret=true;
                ret = Int32.TryParse(bIds[i],out trigger.id);
                if (!ret)
                {
                    Debug.LogError("buff_id in type_skill_attribute table is error!buffid=" + bIds[i]);
                    continue;
                }
                trigger.persent = Convert.ToInt32(pcs[i]);
                trigger.keepTime = Convert.ToSingle(keepTimes[i]);
                m_Buffs.Add(trigger);
            }
        }

        // Fly-away distance and hit-fly velocity are not set by this overload and keep the values
        // they already held.
        m_BackAway = data.m_back_away;

        if (impactData != null)
        {
            while (impactData.read())
            {
                // Rows without a passive skill id are skipped; a row applies when the owner has
                // the skill, or when the owner is a summoning whose summoner has it.
                int skillId = impactData.getByColumnName("passiveskill_id", 0);
                if (skillId == 0)
                {
                    continue;
                }
                bool hasPassive = false;
                if (m_Owner.hasSkill(skillId))
                {
                    hasPassive = true;
                }
                else if (m_Owner.type == CharacterType.CT_Summoning)
                {
                    Character mater = (m_Owner as Summoning).summoner;
                    if (mater == null)
                    {
                        continue;
                    }
                    hasPassive = mater.hasSkill(skillId);
                }
                if (!hasPassive)
                {
                    continue;
                }
                // Each matching row scales the percent by 1 plus its percent over 100, compounding
                // across rows: 150 with rows of 20 and 10 becomes 150 × 1.2 × 1.1 = 198.
                m_Persent *= impactData.getByColumnName("percent", 0f) / 100f + 1f;
                int bid = impactData.getByColumnName("buff_id", 0);
                // A row's buff is appended after the table's triggers, since the list was cleared
                // only once above.
                if (bid != 0)
                {
                    BuffTrigger tri = new BuffTrigger();
                    tri.id = bid;
                    tri.persent = impactData.getByColumnName("trigger_chance", 0);
                    tri.keepTime = impactData.getByColumnName("keep_time", 0);
                    m_Buffs.Add(tri);
                }
            }
        }

        return true;
    }
    // hit judge phase call onHit to hit!
    public override bool onHit(Character beHit, int skillId)
    {
        if (!base.onHit(beHit, skillId))
        {
            return false;
        }
        // When the owner is not under control, the hit counts as handled without computing damage,
        // reactions or buffs here.
        if (!m_Owner.controling)
        {
            return true;
        }
        AttackInfo attackInfo = new AttackInfo();
        if (beHit.dounterAbel())
        {
            attackInfo.isDounter = true;
        }
        else
        {
            attackInfo.isDounter = false;
        }
        // A pet with an owner attacks magically only when its magic attack exceeds its physical
        // attack, ties going physical; a pet without an owner leaves isphyattack at AttackInfo's
        // default.
        if (m_Owner.type == CharacterType.CT_Pet)
        {
            Pet pet = m_Owner as Pet;
            if (pet.owner != null)
            {
                if (pet.getAttri(FightAttribute.enMagattack) > pet.getAttri(FightAttribute.enPhyattack))
                {
                    attackInfo.isphyattack = false;
                }
                else
                {
                    attackInfo.isphyattack = true;
                }
            }
        }
        else if (m_DamageType == DamageType.DT_Magic)
        {
            attackInfo.isphyattack = false;
        }
        else
        {
            attackInfo.isphyattack = true;
        }
        attackInfo.skillpercent = m_Persent;
        attackInfo.fixdamage = m_Fixed;
        attackInfo.skillId = skillId;
        postAttack ret = new postAttack();
        HurtCalculate.hurtCaculate(m_Owner, beHit, attackInfo, ref ret);
        // An invalid result reports the hit as not applied, and neither the hit nor any buff is
        // applied.
        if (!ret.damageValid)
        {
            return false;
        }
        // A dodge clears the hit motion, leaves the knock-back and fly values unset, and also
        // skips every buff roll below.
        if (ret.postDodge)
        {
            ret.hitMotion = CharacterCommand.CC_None;
        }
        else
        {
            ret.hitMotion = m_BeHitMotion;
            ret.tmpHitSpeed = m_HitInitVelocity;
            ret.temBackAway = m_BackAway;
            ret.temFlyAway = m_FlyAway;
            ret.temHitFlySpeed = m_HitFlyVelocity;
        }
        if (!ret.postDodge)
        {
            foreach (BuffTrigger buffTri in m_Buffs)
            {
                // Range gives 0 to 9999, so a probability of 9999 or more always applies the buff.
                int ranRet = UnityEngine.Random.Range(0, 10000);
                int probility = Character.buffPercent(buffTri.id, buffTri.persent, beHit);
                if (ranRet <= probility)
                {
                    beHit.addBuff(buffTri.id, buffTri.keepTime,null);
                }
            }
        }
        // The owner applies the filled result to the struck character even after a dodge, with the
        // damager object passed along.
        m_Owner.hit(beHit, ret, m_Damager);
        return true;
    }
}
