/*
 * Keeps one character's fight attributes as parallel arrays indexed by FightAttribute: base
 * values, flat additions, percent additions and per-level multiples. Probability additions are
 * kept in a separate array indexed by ProbabilityAttriType. Base values are set one at a time, all
 * at once from a battle role message, or copied whole from another holder. Additions only
 * accumulate, so they are taken off by adding the negative amount. attri and getFinalAttriByBase
 * combine the arrays at read time, using the level of the Character component on the same object.
 */
using UnityEngine;

/// <summary>
/// The fight attributes of one character: the base values from the server or the local tables,
/// and the additions that buffs put on top of them (flat values, percents, and multiples of the
/// character's level). The final value is base × (1 + percent / 100) + value + multiple × level.
/// </summary>
public class RoleAttributeHolder : MonoBehaviour
{
    /// <summary>
    /// Every attribute array is sized from the enum's end marker, so each valid attribute has one
    /// slot in each array.
    /// </summary>
    private static readonly int s_Count = (int)FightAttribute.enMaxAttribute;

    private int[] m_Base = new int[s_Count];
    private int[] m_AddValue = new int[s_Count];
    private float[] m_AddPercent = new float[s_Count];
    private int[] m_AddLvMultiple = new int[s_Count];
    /// <summary>
    /// Indexed by ProbabilityAttriType and sized to its PAT_Count marker; only
    /// addProbabilityAdditionAttri writes it, and copy and reset carry it along.
    /// </summary>
    private float[] m_Probability = new float[(int)ProbabilityAttriType.PAT_Count];

    public int attri(FightAttribute type)
    {
        // An attribute outside the enum range reads as 0 instead of indexing out of the arrays.
        if (!valid(type))
        {
            return 0;
        }
        return getFinalAttriByBase(type, m_Base[(int)type]);
    }

    public int getFinalAttriByBase(FightAttribute type, int baseAttri)
    {
        if (!valid(type))
        {
            // Out-of-range types return the given base unchanged, with no additions applied.
            return baseAttri;
        }
        int i = (int)type;
        int level = 0;
        // Without a Character on the same GameObject, level stays 0 and the per-level additions
        // contribute nothing.
        Character owner = GetComponent<Character>();
        if (owner != null)
        {
            level = owner.lv;
        }
        // Worked example: base 100, percent 20, value 5, multiple 2, level 10 gives (int)(100 ×
        // 1.2) = 120, then 120 + 5 + 20 = 145. The int cast truncates only the percent product, so
        // base 7 with percent 10 gives 7, not 8.
        return (int)(baseAttri * (1f + m_AddPercent[i] / 100f)) + m_AddValue[i] + m_AddLvMultiple[i] * level;
    }

    public void setBaseAttr(FightAttribute type, int val)
    {
        if (valid(type))
        {
            m_Base[(int)type] = val;
        }
    }

    /// <summary>
    /// Takes over another holder's base values and additions, as a pet does its master's.
    /// </summary>
    public void setBaseAttr(RoleAttributeHolder data)
    {
        // Both holders size their arrays from the same counts, so each copy fills the whole
        // target. The target's own additions are overwritten too, not kept on top.
        data.m_Base.CopyTo(m_Base, 0);
        data.m_AddValue.CopyTo(m_AddValue, 0);
        data.m_AddPercent.CopyTo(m_AddPercent, 0);
        data.m_AddLvMultiple.CopyTo(m_AddLvMultiple, 0);
        data.m_Probability.CopyTo(m_Probability, 0);
    }

    public void setBaseAttri(PBMessage.GM_BattleRoleInfo data)
    {
        // HP and MP take the message's maximum values as their base. Only base slots are written,
        // and additions already present stay in force.
        setBaseAttr(FightAttribute.enHP, (int)data.maxHp);
        setBaseAttr(FightAttribute.enMP, (int)data.maxMp);
        setBaseAttr(FightAttribute.enStrength, data.strength);
        setBaseAttr(FightAttribute.enIntellect, data.intellect);
        setBaseAttr(FightAttribute.enStamina, data.stamina);
        setBaseAttr(FightAttribute.enSpirit, data.spirit);
        setBaseAttr(FightAttribute.enPhyattack, data.phyattack);
        setBaseAttr(FightAttribute.enMagattack, data.magattack);
        setBaseAttr(FightAttribute.enIndattack, data.indattack);
        setBaseAttr(FightAttribute.enPhydefense, data.phydefense);
        setBaseAttr(FightAttribute.enMagdefense, data.magdefense);
        setBaseAttr(FightAttribute.enPhycritical, data.phycritical);
        setBaseAttr(FightAttribute.enMagcritical, data.magcritical);
        setBaseAttr(FightAttribute.enHit, data.hit);
        setBaseAttr(FightAttribute.enDodge, data.dodge);
        setBaseAttr(FightAttribute.enBocking, data.blocking);
        setBaseAttr(FightAttribute.enAttspeed, data.attspeed);
        setBaseAttr(FightAttribute.enCastspeed, data.castspeed);
        setBaseAttr(FightAttribute.enCopymovespeed, data.copymovespeed);
        setBaseAttr(FightAttribute.enTownmovespeed, data.townmovespeed);
        setBaseAttr(FightAttribute.enMagresistance, data.magresistance);
        setBaseAttr(FightAttribute.enHprecover, data.hprecover);
        setBaseAttr(FightAttribute.enMprecover, data.mprecover);
        setBaseAttr(FightAttribute.enSpasticity, data.spasticity);
        setBaseAttr(FightAttribute.enRigidity, data.rigidity);
        setBaseAttr(FightAttribute.enIcereinforce, data.icereinforce);
        setBaseAttr(FightAttribute.enIceresistance, data.iceresistance);
        setBaseAttr(FightAttribute.enFirereinforce, data.firereinforce);
        setBaseAttr(FightAttribute.enFireresistance, data.fireresistance);
        setBaseAttr(FightAttribute.enLightreinforce, data.lightreinforce);
        setBaseAttr(FightAttribute.enLightresistance, data.lightresistance);
        setBaseAttr(FightAttribute.enDarkreinforce, data.darkreinforce);
        setBaseAttr(FightAttribute.enDarkresistance, data.darkresistance);
        setBaseAttr(FightAttribute.enCarryweight, data.carryweight);
        setBaseAttr(FightAttribute.enSuperrigidity, data.superrigidity);
        setBaseAttr(FightAttribute.enBleedresistance, data.bleedresistance);
        setBaseAttr(FightAttribute.enIntoxresistance, data.intoxresistance);
        setBaseAttr(FightAttribute.enElecresistance, data.elecresistance);
        setBaseAttr(FightAttribute.enScorchresistance, data.scorchresistance);
        setBaseAttr(FightAttribute.enFrozenresistance, data.frozenresistance);
        setBaseAttr(FightAttribute.enVertigoresistance, data.vertigoresistance);
        setBaseAttr(FightAttribute.enTieresistance, data.tieresistance);
        setBaseAttr(FightAttribute.enSleepresistance, data.sleepresistance);
        setBaseAttr(FightAttribute.enPetriresistance, data.petriresistance);
        setBaseAttr(FightAttribute.enSensresistance, data.sensresistance);
        setBaseAttr(FightAttribute.enSlowresistance, data.slowresistance);
        setBaseAttr(FightAttribute.enChaosresistance, data.chaosresistance);
        setBaseAttr(FightAttribute.enCurseresistance, data.curseresistance);
        setBaseAttr(FightAttribute.enDisarmresistance, data.disarmresistance);
        setBaseAttr(FightAttribute.enSunderresistance, data.sunderresistance);
        setBaseAttr(FightAttribute.enSilentresistance, data.silentresistance);
        setBaseAttr(FightAttribute.enDreadresistance, data.dreadresistance);
        setBaseAttr(FightAttribute.enIgnorePhyAttack, data.ignorephyattack);
        setBaseAttr(FightAttribute.enIgnoreMagAttack, data.ignoremagattack);
    }

    /// <summary>
    /// Drops every value and addition, as when the local player leaves the game.
    /// </summary>
    public void reset()
    {
        // Array.Clear zeroes every slot, so afterwards each attribute reads 0 until new base
        // values are set.
        System.Array.Clear(m_Base, 0, m_Base.Length);
        System.Array.Clear(m_AddValue, 0, m_AddValue.Length);
        System.Array.Clear(m_AddPercent, 0, m_AddPercent.Length);
        System.Array.Clear(m_AddLvMultiple, 0, m_AddLvMultiple.Length);
        System.Array.Clear(m_Probability, 0, m_Probability.Length);
    }

    public void addAdiitionAttrByValue(FightAttribute type, int val)
    {
        if (valid(type))
        {
            // Additions accumulate, so a buff's removal has to add the same amount negated to
            // restore the earlier total.
            m_AddValue[(int)type] += val;
        }
    }

    public void addAdiitionAttrByPercent(FightAttribute type, float val)
    {
        if (valid(type))
        {
            m_AddPercent[(int)type] += val;
        }
    }

    public void addAdiitionAttrByLvMultiple(FightAttribute type, int val)
    {
        if (valid(type))
        {
            m_AddLvMultiple[(int)type] += val;
        }
    }

    public void addProbabilityAdditionAttri(ProbabilityAttriType type, float val)
    {
        // Both PAT_None and the PAT_Count marker are rejected, so only real probability types
        // change.
        if (type > ProbabilityAttriType.PAT_None && type < ProbabilityAttriType.PAT_Count)
        {
            m_Probability[(int)type] += val;
        }
    }

    private static bool valid(FightAttribute type)
    {
        // Valid means at or above the enum's zero value and below enMaxAttribute.
        return type >= 0 && (int)type < s_Count;
    }
}
